/*
 * Drives the Field Orders and Trial Quote apps end to end through their view models, as a user on
 * the phone would. Each test runs inside AppHost.Current.RunAsync, signs in, opens an app, takes
 * view models from a page's ExcelContent with GetElements and waits with AppHost.WaitUntilAsync
 * for results that arrive asynchronously. Tap and TapAsync press action buttons by caption, and
 * TapAsync reads the intent then started on Android.App.StandInPhone. ShowDialogAsync catches the
 * popup a list opens, SaveAsync fills and saves it, and PdfText reads a printed PDF's raw content.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.Content;
using cyrolin.Core.Controls;
using cyrolin.Core.Legacy.Dialogs;
using cyrolin.Core.Messages;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.ViewModels.Editors;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists;
using NorneDex.Tests.Host;
using PdfSharpCore.Pdf.IO;
using Xamarin.Forms;
using Xunit;

namespace NorneDex.Tests.Application
{
    /// <summary>
    /// The Field Orders app of the server stand-in: an Order page (sheet Order: B1 customer "Alice", B2 the file name
    /// "Order-Alice", B3 to B5 a mail, B6 a link, B7 "Alice" to run the app again with, B8 the parameter it was opened
    /// with) with a spacer for iOS only, an image placeholder and buttons for those actions; a Pantry card list (Pantry!A1,
    /// three rows) and a Stock list over A1:C8 of its page's sheet Stock (two rows, then blank ones) with a print named
    /// from B2 (3). The Trial Quote app is in its evaluation and prints its quote.
    /// </summary>
    public class AppPageTests
    {
        private const string FieldOrdersAppId = "5c3e7a10-8f2d-4b6e-9a41-2d7c0e9b1f63";
        private const string TrialQuoteAppId = "9d41c2b8-6e0f-4a73-b5d2-71f8e3a0c6d4";

        [Fact]
        public Task ASpacerForAnotherPlatformIsLeftOut() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var app = await AppHost.OpenAppAsync(FieldOrdersAppId);
            var content = app.Children[0].ExcelContent;

            // No ErrorView and no SpacerViewModel together show the spacer was left out rather
            // than failing, while the first output field still shows B1.
            Assert.Empty(content.GetElements<ErrorView>());
            Assert.Empty(content.GetElements<SpacerViewModel>());
            Assert.Equal("Alice", content.GetElements<OutputFieldViewModel>().First().Value.Text);
        });

        [Fact]
        public Task ThePlaceholderOfAnImageShowsTheImagePlaceholder() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var app = await AppHost.OpenAppAsync(FieldOrdersAppId);

            var placeholder = Assert.Single(app.Children[0].ExcelContent.GetElements<PlaceholderViewModel>());

            // Only part of the icon name is checked, so any prefix or extension around it passes.
            Assert.Contains("image_placeholder", placeholder.Icon);
            Assert.Equal(Strings.PlaceholderMessage, placeholder.Message);
        });

        [Fact]
        public Task TheFirstPrintOfAnAppInItsEvaluationHasTheWatermark() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var app = await AppHost.OpenAppAsync(TrialQuoteAppId);
            // The opening counts itself and fetches the evaluation status, both into the app's settings at once.
            await AppHost.WaitUntilAsync(() => ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(TrialQuoteAppId).Result is var settings
                && settings.OpenCounter == 1 && settings.EvaluationStatus != null);

            var pdf = await TapAsync(app, "Print");

            // In a PDF content stream, shown text is a literal string in parentheses, so the
            // watermark is matched together with its delimiters.
            Assert.Contains("(Built with Formcraft | )", PdfText(pdf.Data.Path));
        });

        [Fact]
        public Task ActionsReadTheirCellsOnTheirOwnPageAfterAnotherPageWasShown() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var app = await AppHost.OpenAppAsync(FieldOrdersAppId);
            // The Stock page is shown first so that the Order page's actions below run after
            // another page was active.
            app.ShowPageIndex(2);
            await AppHost.WaitUntilAsync(() => app.Children[2].ExcelContent?.GetElements<GridListViewModel>().SingleOrDefault()?.ItemsSource?.Count > 0);
            // The Stock page's print names its file from B2 of the Stock sheet, which is not the workbook's first.
            Assert.EndsWith("/3.pdf", (await TapAsync(app, "Print")).Data.Path);
            app.ShowPageIndex(0);

            var print = await TapAsync(app, "Print");
            // The file name comes from the Order sheet's B2, not from the Stock sheet's B2 used a
            // moment earlier.
            Assert.EndsWith("/Order-Alice.pdf", print.Data.Path);

            var mail = await TapAsync(app, "Mail");
            Assert.Equal("Order for Alice", mail.GetStringExtra(Intent.ExtraSubject));
            Assert.Equal("Your order is ready.", mail.GetStringExtra(Intent.ExtraText));

            // The link opens no intent but is recorded as a device request; counting first lets
            // the new request be read at index asked.
            var asked = Xamarin.Essentials.StandInDevice.Requests.Count;
            Tap(app, "Link");
            await AppHost.WaitUntilAsync(() => Xamarin.Essentials.StandInDevice.Requests.Count > asked);
            Assert.Contains("https://example.com/orders/alice", Xamarin.Essentials.StandInDevice.Requests[asked]);

            await AppHost.OpenPastUnsavedValuesAsync(() =>
            {
                Tap(app, "Again");
                return Task.CompletedTask;
            }, () => AppHost.CurrentPage is cyrolin.Core.Legacy.FormMainPageViewModel again && again != app
                && again.Children[0].ExcelContent?.GetElements<OutputFieldViewModel>().ElementAtOrDefault(1)?.Value.Text == "Alice");
        });

        [Fact]
        public Task TheAddDialogEditsTheWritableColumnsAndTheCardListShowsTheAddedRow() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var app = await AppHost.OpenAppAsync(FieldOrdersAppId);
            app.ShowPageIndex(1);
            CardListViewModel pantry = null;
            await AppHost.WaitUntilAsync(() => (pantry = app.Children[1].ExcelContent?.GetElements<CardListViewModel>().SingleOrDefault())?.ItemsSource.Count > 0);
            // Taken before the add, so the wait below sees exactly one more card.
            var count = pantry.ItemsSource.Count;

            var dialog = await ShowDialogAsync(() => pantry.ShowAddDialogAsync());
            // One editor per writable column, in the order SaveAsync fills them.
            Assert.Equal(3, dialog.ContentLayout.Children.Count);
            await SaveAsync(dialog, "Tea", "6", "Shelf");

            await AppHost.WaitUntilAsync(() => pantry.ItemsSource.Count == count + 1);
            Assert.Contains(pantry.ItemsSource, x => x.Priority == "Tea");
        });

        /// <summary>
        /// A row added, changed and deleted through the Stock list's dialogs is in the same row of the Stock sheet, with
        /// the same values, on the phone and in the spreadsheet the server gives next; an added row takes the range's
        /// first blank row.
        /// </summary>
        [Fact]
        public Task ARowAddedChangedAndDeletedThroughTheListIsTheSameOnThePhoneAndOnTheServer() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var app = await AppHost.OpenAppAsync(FieldOrdersAppId);
            var stock = await StockAsync(app);
            var count = stock.ItemsSource.Count;
            // Joins each list row's values with a bar, ordered by key, so rows compare regardless
            // of dictionary order; a row with keys A, B, C holding Salt, 2, Box gives
            // "Salt|2|Box".
            string[] Rows(NorneDex.Shared.DAL.Spreadsheets.IWorkbook workbook) => WorkbookListAdapter.FromAppConfig("stock", app.Context.AppConfig, workbook)
                .Select(row => string.Join("|", row.OrderBy(x => x.Key).Select(x => x.Value))).ToArray();
            async Task<RowResultItem2> AssertTheServerHoldsThePhoneRowsAsync(Func<RowResultItem2, bool> salt, int shown)
            {
                // Waits until the phone list shows the expected count, then compares the phone's
                // workbook with a fresh server download row by row; with shown 0 the returned row
                // is null.
                await AppHost.WaitUntilAsync(() => stock.ItemsSource.Count(salt) == shown);
                var download = await ServiceLocatorCore.DataProviderService.DownloadAsync(app.Context.App.Id, app.Context.App.SpreadsheetUrl, true);
                var phone = await ServiceLocatorCore.InstallationService.GetAppInstaller(app.Context.App.Id).LoadContentAsync();
                Assert.Equal(Rows(new XlsFileWorkbookService().ParseXlsFile(phone)), Rows(new XlsFileWorkbookService().ParseXlsFile(download.Data)));
                return stock.ItemsSource.SingleOrDefault(salt);
            }

            await SaveAsync(await ShowDialogAsync(() => stock.ShowAddDialogAsync()), "Salt", "2", "Box");
            var salt = await AssertTheServerHoldsThePhoneRowsAsync(x => x.DisplayTexts.Values.Contains("Salt"), 1);
            // The range holds two rows and then blanks, so the added row takes the first blank one
            // and its index equals the old count, e.g. 2.
            Assert.Equal(count, salt.AdapterIndex);

            var edit = await ShowDialogAsync(() => stock.ShowEditDialogAsync(salt.AdapterIndex));
            ((IEditor)edit.ContentLayout.Children[1].BindingContext).SetValueNative("3");
            await ((IAsyncCommand)((Button)edit.TitleBar.SecondaryButtons[0]).Command).ExecuteAsync();
            salt = await AssertTheServerHoldsThePhoneRowsAsync(x => x.DisplayTexts.Values.Contains("Salt") && x.DisplayTexts.Values.Contains("3"), 1);

            var details = await ShowDialogAsync(() => stock.ShowDetailDialog(salt.AdapterIndex, default));
            var dialogs = AppHost.DialogCount;
            // The delete command waits for a confirmation, so it is started, the new dialog at the
            // old count is answered, and only then is it awaited.
            var delete = ((IAsyncCommand)((Button)details.TitleBar.SecondaryButtons.Last()).Command).ExecuteAsync();
            await AppHost.AnswerDialogAsync(dialogs, DialogButtonType.Positive);
            await delete;
            await AssertTheServerHoldsThePhoneRowsAsync(x => x.DisplayTexts.Values.Contains("Salt"), 0);
        });

        [Fact]
        public Task TheChangeHistoryNamesAnEditedRow() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var app = await AppHost.OpenAppAsync(FieldOrdersAppId);
            var stock = await StockAsync(app);
            var flour = stock.ItemsSource.Single(x => x.DisplayTexts[stock.ListColumns.First().Id] == "Flour");

            var dialog = await ShowDialogAsync(() => stock.ShowEditDialogAsync(flour.AdapterIndex));
            ((IEditor)dialog.ContentLayout.Children[1].BindingContext).SetValueNative("4");
            await ((IAsyncCommand)((Button)dialog.TitleBar.SecondaryButtons[0]).Command).ExecuteAsync();

            // The row is found by the text of the first list column.
            var history = new ChangeHistoryFunctionPageViewModel(FieldOrdersAppId, 1);
            await AppHost.WaitUntilAsync(() => history.Items?.Count > 0);
            // The history entry must name the row by its first column value.
            Assert.Contains(history.Items.OfType<ChangeEntryFunctionItemViewModel>(), x => x.Caption == string.Format(Strings.ChangedEntryX, "Flour"));
        });

        private static async Task<GridListViewModel> StockAsync(cyrolin.Core.Legacy.FormMainPageViewModel app)
        {
            app.ShowPageIndex(2);
            GridListViewModel stock = null;
            // Tolerates a null ExcelContent or list until the Stock page has loaded its rows.
            await AppHost.WaitUntilAsync(() => (stock = app.Children[2].ExcelContent?.GetElements<GridListViewModel>().SingleOrDefault())?.ItemsSource?.Count > 0);
            return stock;
        }

        private static void Tap(cyrolin.Core.Legacy.FormMainPageViewModel app, string caption) =>
            app.CurrentPage.ExcelContent.GetElements<ActionButtonViewModel>().Single(x => x.Caption.Text == caption).ActionCommand.Execute(null);

        /// <summary>
        /// Taps an action button and gives the intent of the chooser that it starts.
        /// </summary>
        private static async Task<Intent> TapAsync(cyrolin.Core.Legacy.FormMainPageViewModel app, string caption)
        {
            var started = Android.App.StandInPhone.StartedIntents.Count;
            Tap(app, caption);
            await AppHost.WaitUntilAsync(() => Android.App.StandInPhone.StartedIntents.Count > started);
            // The entry at the old count is the first intent started after the tap; the chooser
            // carries the app's own intent in its ExtraIntent.
            return (Intent)Android.App.StandInPhone.StartedIntents[started].GetParcelableExtra(Intent.ExtraIntent);
        }

        /// <summary>
        /// Gives the list's dialog that the app shows, as the screen shows it.
        /// </summary>
        private static async Task<DialogStackView> ShowDialogAsync(Func<Task> show)
        {
            DialogStackView dialog = null;
            // Subscribing before show keeps a dialog published during show from being missed; ??=
            // keeps the first DialogStackView, and any other popup gives null so a later one is
            // still taken.
            var subscription = ServiceLocatorCore.MessagingManager.Subscribe<PopupDialogMessage>(typeof(AppPageTests), m => dialog ??= m.Dialog as DialogStackView);
            try
            {
                await show();
                await AppHost.WaitUntilAsync(() => dialog != null);
                return dialog;
            }
            finally
            {
                // Unsubscribing in finally also runs when the wait fails, so no handler outlives
                // the call.
                ServiceLocatorCore.MessagingManager.Unsubscribe<PopupDialogMessage>(subscription);
            }
        }

        /// <summary>
        /// Types the values into the dialog's editors in their order and taps its save button.
        /// </summary>
        private static Task SaveAsync(DialogStackView dialog, params string[] values)
        {
            // Zip stops at the shorter sequence: extra editors keep their values and extra values
            // are dropped.
            foreach (var (editor, value) in dialog.ContentLayout.Children.Zip(values))
            {
                ((IEditor)editor.BindingContext).SetValueNative(value);
            }

            return ((IAsyncCommand)((Button)dialog.TitleBar.SecondaryButtons[0]).Command).ExecuteAsync();
        }

        private static string PdfText(string path)
        {
            var text = new StringBuilder();
            foreach (var page in PdfReader.Open(path, PdfDocumentOpenMode.ReadOnly).Pages)
            {
                for (int i = 0; i < page.Contents.Elements.Count; i++)
                    text.Append(Encoding.Latin1.GetString(page.Contents.Elements.GetDictionary(i).Stream.UnfilteredValue));
            }

            return text.ToString();
        }
    }
}
