using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using cyrolin.Core.Controls;
using cyrolin.Core.Controls.Elements;
using cyrolin.Core.Legacy;
using cyrolin.Core.ViewModels;
using NorneDex.Native.Application.ViewModels.Editors;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Application.ViewModels.Lists;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Tests.Host;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;
using Xunit;

namespace NorneDex.Tests.Application
{
    /// <summary>
    /// The Budget Analysis app of the server stand-in: the budget's items (Rent 300, Food 120, Travel 80) as a card
    /// list that starts on its dashboard, with the item as barcode and drill-down column and the amount as sum
    /// column; its second page picks the income (Low 1000, High 2000) and shows the balance. The tests work the
    /// app's views as a user does.
    /// </summary>
    public class AnalysisAppTests
    {
        private const string AnalysisAppId = "3872225e-b348-4458-9eba-1cdeb830ec7b";

        [Fact]
        public Task ATapOnADashboardChartPointFiltersTheList() => AppHost.Current.RunAsync(async () =>
        {
            var list = await OpenItemsAsync();
            Assert.Equal(ListViewType.Dashboard, list.CurrentViewType);
            var dashboard = list.DashboardViewModel;
            Assert.Equal("3", Assert.Single(dashboard.Tiles).Value);
            Assert.Equal(500.0.ToString("N2"), Assert.Single(dashboard.SumTiles).Value);

            SfChart chart = null;
            await AppHost.WaitUntilAsync(() => (chart = AppHost.Views<SfChart>().FirstOrDefault(x => x.BindingContext is DashboardChartViewModel
                { SumColumn: null } countChart && countChart.Manager == dashboard.Manager && x.Series[0].ItemsSource != null)) != null);
            var points = ((DashboardChartViewModel)chart.BindingContext).Items;
            Assert.Equal(new[] { "Food", "Rent", "Travel" }, points.Select(x => x.XValue).OrderBy(x => x));

            var shown = AppHost.DialogCount;
            chart.SelectDataPoint(chart.Series[0], points.ToList().FindIndex(x => (string)x.XValue == "Food"));

            // The first filter on the dashboard asks whether to show the list; yes is kept for the app.
            await AppHost.WaitUntilAsync(() => list.ItemsSource.Count == 1 || AppHost.DialogCount > shown);
            if (AppHost.DialogCount > shown)
            {
                await AppHost.AnswerDialogAsync(shown, DialogButtonType.Positive);
            }
            await AppHost.WaitUntilAsync(() => list.ItemsSource.Count == 1 && list.CurrentViewType == ListViewType.Content);
            Assert.Equal("Food", list.ItemsSource.Single().Title);
        });

        [Fact]
        public Task TappingACardOpensItsDetails() => AppHost.Current.RunAsync(async () =>
        {
            var list = await OpenItemsAsync();
            var cards = AppHost.Views<CollectionView>(AppHost.Views<CardList>().Single(x => x.BindingContext == list)).Single();
            Assert.Equal(3, cards.ItemsSource.Cast<object>().Count());

            cards.SelectedItem = cards.ItemsSource.Cast<object>().First(x => ((CardListItemViewModel)x).Title == "Food");

            // The details of the card: its item and its amount.
            await AppHost.WaitUntilAsync(() => AppHost.Views<View>().Any(x => x is IDetailsDialog
                && AppHost.Views<Label>(x).Select(label => label.Text).Intersect(new[] { "Food", "120" }).Count() == 2));
            Assert.Null(cards.SelectedItem);
        });

        [Fact]
        public Task AScannedBarcodeSearchesTheList() => AppHost.Current.RunAsync(async () =>
        {
            var list = await OpenItemsAsync();
            Assert.True(list.ShowBarcodeButton);

            list.ScanBarcodeCommand.Execute(null);

            var modals = Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack;
            NavigationPage scannerPage = null;
            await AppHost.WaitUntilAsync(() => (scannerPage = modals.OfType<NavigationPage>()
                .LastOrDefault(x => ((ContentPage)x.CurrentPage).Content?.BindingContext is BarcodeScannerPageViewModel)) != null);
            ((BarcodeScannerPageViewModel)((ContentPage)scannerPage.CurrentPage).Content.BindingContext).DetectedBarcode = "Travel";

            await AppHost.WaitUntilAsync(() => list.ItemsSource.Count == 1);
            Assert.Equal("Travel", list.SearchQuery);

            // The scanner is closed with its Cancel button.
            ((IMenuItemController)scannerPage.ToolbarItems.Single()).Activate();
            await AppHost.WaitUntilAsync(() => !modals.Contains(scannerPage));
        });

        [Fact]
        public Task PickingAToggleValueWritesItsCellAndTheAppRecalculates() => AppHost.Current.RunAsync(async () =>
        {
            var app = await OpenAppAsync();
            // The Income tab is tapped.
            app.ShowPageIndex(1);
            var page = app.Children[1];
            BindablePicker picker = null;
            await AppHost.WaitUntilAsync(() => page.ExcelContent?.GetElements<ToggleEditorViewModel>().Any() == true
                && (picker = AppHost.Views<BindablePicker>().FirstOrDefault(x => x.BindingContext == page.ExcelContent.GetElements<ToggleEditorViewModel>().Single())) != null);
            var toggle = (ToggleEditorViewModel)picker.BindingContext;
            var balance = page.ExcelContent.GetElements<OutputFieldViewModel>().Single();
            toggle.Value = toggle.Items.Single(x => x.DisplayText == "Low");
            await AppHost.WaitUntilAsync(() => balance.Value.Text == balance.ValueFormatter.FormatValue(500, false));

            picker.SelectedIndex = toggle.Items.ToList().FindIndex(x => x.DisplayText == "High");

            Assert.Equal("High", toggle.Value.DisplayText);
            await AppHost.WaitUntilAsync(() => balance.Value.Text == balance.ValueFormatter.FormatValue(1500, false));
        });

        private static async Task<CardListViewModel> OpenItemsAsync()
        {
            var app = await OpenAppAsync();
            CardListViewModel list = null;
            await AppHost.WaitUntilAsync(() => (list = app.Children[0].ExcelContent.GetElements<CardListViewModel>().Single()).ItemsSource?.Count == 3
                && list.DashboardViewModel?.SumTiles.Length == 1);
            return list;
        }

        /// <summary>
        /// Opens the app as a tap on its card does, on a page of its own.
        /// </summary>
        private static async Task<FormMainPageViewModel> OpenAppAsync()
        {
            await AppHost.SignInAsync();
            // The app an earlier test left open stays the current page until the question about its values is answered.
            var before = AppHost.CurrentPage;
            await AppHost.OpenPastUnsavedValuesAsync(() => ServiceLocatorCore.InstallationService.OpenAppAsync(AnalysisAppId),
                () => AppHost.CurrentPage != before);
            return await AppHost.WaitForAppAsync(AnalysisAppId);
        }
    }
}
