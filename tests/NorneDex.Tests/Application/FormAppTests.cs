/*
 * Drives the Budget app's view models as a user would: sign in, open the app, take an element of a
 * page by its view-model type, change a value or run a command, then poll with
 * AppHost.WaitUntilAsync, because recalculation, list loading, picking and uploads finish after
 * the change returns. The two receipt tests share OpenReceiptPageAsync to reach the third page and
 * UploadAsync to tap its action button and check the exported value.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using cyrolin.Core.Legacy;
using cyrolin.Core.ViewModels.Elements;
using NorneDex.Native.Application.Configuration.ConfigDefaults.Editor;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Application.ViewModels.Editors;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Application
{
    /// <summary>
    /// The Budget app of the server stand-in: Income (Calc!B1, 0 to 2000 in steps of 500), Costs (the sum of the Items
    /// list's amounts, 500) and Balance (=B1-B2); its second page lists the items; its third takes a receipt's picture
    /// and a signature, and its action button uploads them.
    /// </summary>
    public class FormAppTests
    {
        [Fact]
        public Task ANumberEditorWritesItsCellAndTheAppRecalculates() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var app = await AppHost.OpenAppAsync(AppHost.BudgetAppId);
            // Income is the page's only number editor, so Single fails if the page gains a second
            // one.
            var income = app.Children[0].ExcelContent.GetElements<NumberEditorViewModel<DoubleEditorConfig, ElementDefaults>>().Single();
            // Balance is the last output field on the first page, after Costs.
            var balance = app.Children[0].ExcelContent.GetElements<OutputFieldViewModel>().Last();
            Assert.Equal(1000.0, income.Value);
            // The starting balance is 1000 - 500 = 500, and the expected text comes from the
            // field's own formatter, so the check does not depend on number formatting.
            Assert.Equal(balance.ValueFormatter.FormatValue(500, false), balance.Value.Text);

            income.Value = 1700;

            // The recalculation runs in the background: the balance becomes 1700 - 500 = 1200, so
            // the test polls for that text.
            await AppHost.WaitUntilAsync(() => balance.Value.Text == balance.ValueFormatter.FormatValue(1200, false));
        });

        [Fact]
        public Task TheStepButtonsMoveByTheStepWithinMinAndMax() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var app = await AppHost.OpenAppAsync(AppHost.BudgetAppId);
            var income = app.Children[0].ExcelContent.GetElements<NumberEditorViewModel<DoubleEditorConfig, ElementDefaults>>().Single();
            income.Value = 1000;

            // With steps of 500, 1000 goes to 1500 and then 2000, and the third press stays at the
            // maximum of 2000.
            income.RightCommand.Execute(null);
            income.RightCommand.Execute(null);
            income.RightCommand.Execute(null);
            Assert.Equal(2000.0, income.Value);
            income.Value = 400;
            // From 400, a step down would give -100, which is below the minimum, so the value ends
            // at 0.
            income.LeftCommand.Execute(null);
            Assert.Equal(0.0, income.Value);
        });

        [Fact]
        public Task TheListShowsTheRowsASearchNarrowsThemAndADrillDownFilterKeepsTheChosenOnes() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var app = await AppHost.OpenAppAsync(AppHost.BudgetAppId);
            // The Items tab is tapped.
            app.ShowPageIndex(1);
            var page = app.Children[1];
            // ExcelContent and ItemsSource may still be null while the page loads, hence the
            // null-conditional chain; the seeded list has three rows.
            await AppHost.WaitUntilAsync(() => page.ExcelContent?.GetElements<GridListViewModel>().SingleOrDefault()?.ItemsSource?.Count == 3);
            var list = page.ExcelContent.GetElements<GridListViewModel>().Single();
            // Reads each row's text in the first list column, in row order.
            string[] Items() => list.ItemsSource.Select(row => row.DisplayTexts[list.ListColumns.First().Id]).ToArray();
            Assert.Equal(new[] { "Rent", "Food", "Travel" }, Items());

            // The lower-case query foo is expected to keep only Food, so the match is expected to
            // ignore case.
            list.SearchQuery = "foo";
            await AppHost.WaitUntilAsync(() => list.ItemsSource.Count == 1);
            Assert.Equal(new[] { "Food" }, Items());

            // The search is cleared and all three rows are awaited first, so the final result
            // comes from the filter alone.
            list.SearchQuery = null;
            await AppHost.WaitUntilAsync(() => list.ItemsSource.Count == 3);
            var filter = Assert.Single(list.Filters.Cast<ListFilterViewModel>());
            // The filter's choices may appear after the rows, so Travel is waited for before it is
            // selected.
            await AppHost.WaitUntilAsync(() => filter.Items.Any(x => x.DisplayText == "Travel"));
            filter.SelectedItem = filter.Items.Single(x => x.DisplayText == "Travel");
            await AppHost.WaitUntilAsync(() => list.ItemsSource.Count == 1);
            Assert.Equal(new[] { "Travel" }, Items());
        });

        [Fact]
        public Task APickedPictureIsShownAndTheUploadActionSendsIt() => AppHost.Current.RunAsync(async () =>
        {
            // The PNG is blank, 40 by 30, and saved under a new GUID name so no run picks up
            // another run's file. Its path goes into NORNEDEX_PICTURE before the page opens.
            var picture = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (var image = new SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgba32>(40, 30))
            {
                SixLabors.ImageSharp.ImageExtensions.SaveAsPng(image, picture);
            }
            Environment.SetEnvironmentVariable("NORNEDEX_PICTURE", picture);
            var (app, page) = await OpenReceiptPageAsync();
            var receipt = page.ExcelContent.GetElements<ImageUploadElementViewModel>().Single();

            receipt.PickPhotoCommand.Execute(null);

            // Execute does not wait for the pick, so the test polls for the element's Image.
            await AppHost.WaitUntilAsync(() => receipt.Image != null);
            await UploadAsync(app, page, "receipt");
        });

        [Fact]
        public Task ASignatureDrawnOnThePadIsSetOnTheElementAndUploaded() => AppHost.Current.RunAsync(async () =>
        {
            var (app, page) = await OpenReceiptPageAsync();
            var signature = page.ExcelContent.GetElements<SignatureElementViewModel>().Single();

            // Execute opens the pad modally and returns. The wait finds the ContentView of the
            // NavigationPage on top of the modal stack. Then one stroke from (10,20) to (80,40)
            // goes to its SignatureView, and the only Button in its StackLayout is clicked.
            signature.SignDocumentCommand.Execute(null);
            Xamarin.Forms.ContentView padPage = null;
            await AppHost.WaitUntilAsync(() => (padPage = (Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.LastOrDefault() as Xamarin.Forms.NavigationPage)?
                .CurrentPage is Xamarin.Forms.ContentPage content ? content.Content as Xamarin.Forms.ContentView : null) != null);
            ((SignaturePad.Forms.SignaturePadView)padPage.FindByName("SignatureView")).SendStroke(new Xamarin.Forms.Point(10, 20), new Xamarin.Forms.Point(80, 40));
            ((Xamarin.Forms.IButtonController)((Xamarin.Forms.StackLayout)padPage.Content).Children.OfType<Xamarin.Forms.Button>().Single()).SendClicked();

            // Both conditions are needed: the image shows the signature reached the element, and
            // an empty modal stack shows the pad closed.
            await AppHost.WaitUntilAsync(() => signature.Image != null && Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack.Count == 0);
            await UploadAsync(app, page, "signature");
        });

        /// <summary>
        /// A visible action button is taken as the sign that the third page has loaded.
        /// </summary>
        private static async Task<(FormMainPageViewModel App, FormAppPageViewModel Page)> OpenReceiptPageAsync()
        {
            await AppHost.SignInAsync();
            var app = await AppHost.OpenAppAsync(AppHost.BudgetAppId);
            // The Receipt tab is tapped.
            app.ShowPageIndex(2);
            var page = app.Children[2];
            await AppHost.WaitUntilAsync(() => page.IsActionButtonVisible);
            return (app, page);
        }

        /// <summary>
        /// Taps the page's action button; the server's id of the uploaded file stands for the element in the values.
        /// </summary>
        private static async Task UploadAsync(FormMainPageViewModel app, FormAppPageViewModel page, string elementId)
        {
            // The count is read before the tap, so AnswerDialogAsync waits for a dialog newer than
            // any already shown.
            var dialogs = AppHost.DialogCount;
            page.ActionButtonCommand.Execute(null);
            var dialog = await AppHost.AnswerDialogAsync(dialogs, null);
            Assert.Equal(NorneDex.Native.Domain.Resources.Strings.CalculationUploadMessageSuccess, dialog.Message);
            // A null or non-string export value fails the Guid parse, as does any string that is
            // not a Guid.
            Assert.True(Guid.TryParse((await app.GetValuesForExportAsync())[elementId] as string, out _));
        }
    }
}
