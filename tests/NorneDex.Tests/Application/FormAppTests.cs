using System.Linq;
using System.Threading.Tasks;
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
    /// list's amounts, 500) and Balance (=B1-B2); its second page lists the items.
    /// </summary>
    public class FormAppTests
    {
        [Fact]
        public Task ANumberEditorWritesItsCellAndTheAppRecalculates() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var app = await AppHost.OpenAppAsync(AppHost.BudgetAppId);
            var income = app.Children[0].ExcelContent.GetElements<NumberEditorViewModel<DoubleEditorConfig, ElementDefaults>>().Single();
            var balance = app.Children[0].ExcelContent.GetElements<OutputFieldViewModel>().Last();
            Assert.Equal(1000.0, income.Value);
            Assert.Equal(balance.ValueFormatter.FormatValue(500, false), balance.Value.Text);

            income.Value = 1700;

            await AppHost.WaitUntilAsync(() => balance.Value.Text == balance.ValueFormatter.FormatValue(1200, false));
        });

        [Fact]
        public Task TheStepButtonsMoveByTheStepWithinMinAndMax() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var app = await AppHost.OpenAppAsync(AppHost.BudgetAppId);
            var income = app.Children[0].ExcelContent.GetElements<NumberEditorViewModel<DoubleEditorConfig, ElementDefaults>>().Single();
            income.Value = 1000;

            income.RightCommand.Execute(null);
            income.RightCommand.Execute(null);
            income.RightCommand.Execute(null);
            Assert.Equal(2000.0, income.Value);
            income.Value = 400;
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
            await AppHost.WaitUntilAsync(() => page.ExcelContent?.GetElements<GridListViewModel>().SingleOrDefault()?.ItemsSource?.Count == 3);
            var list = page.ExcelContent.GetElements<GridListViewModel>().Single();
            string[] Items() => list.ItemsSource.Select(row => row.DisplayTexts[list.ListColumns.First().Id]).ToArray();
            Assert.Equal(new[] { "Rent", "Food", "Travel" }, Items());

            list.SearchQuery = "foo";
            await AppHost.WaitUntilAsync(() => list.ItemsSource.Count == 1);
            Assert.Equal(new[] { "Food" }, Items());

            list.SearchQuery = null;
            await AppHost.WaitUntilAsync(() => list.ItemsSource.Count == 3);
            var filter = Assert.Single(list.Filters.Cast<ListFilterViewModel>());
            await AppHost.WaitUntilAsync(() => filter.Items.Any(x => x.DisplayText == "Travel"));
            filter.SelectedItem = filter.Items.Single(x => x.DisplayText == "Travel");
            await AppHost.WaitUntilAsync(() => list.ItemsSource.Count == 1);
            Assert.Equal(new[] { "Travel" }, Items());
        });
    }
}
