using System.Linq;
using System.Threading.Tasks;
using cyrolin.Core.ViewModels.Pages;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Domain;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Pages
{
    public class ResourcePageTests
    {
        [Fact]
        public Task SearchShowsTheResourcesAWordOfTheirNameFindsAndKeepsTheQuery() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var page = new SearchPageViewModel { SearchQuery = "family" };

            await ((IAsyncCommand)page.SearchCommand).ExecuteAsync();
            await AppHost.WaitUntilAsync(() => page.SearchResults.Any() && page.RecentQueries.Contains("family"));

            Assert.Equal("Family Contacts", Assert.Single(page.SearchResults).Name);
        });

        [Fact]
        public Task OpeningAHubShowsItsAppsAsCards() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            // Not on the phone yet (the demo data installs it, and a deleted app would since have left its cards):
            // opening installs it with its apps.
            await ServiceLocatorCore.InstallationService.GetHubInstaller(AppHost.HouseholdHubId).DeleteAsync();

            await AppHost.OpenPastUnsavedValuesAsync(() => ServiceLocatorCore.InstallationService.OpenHubAsync(AppHost.HouseholdHubId),
                () => AppHost.CurrentPage is HubPageViewModel);

            HubPageViewModel hub = null;
            await AppHost.WaitUntilAsync(() => (hub = AppHost.CurrentPage as HubPageViewModel) != null && hub.Cards.Count == 2);

            Assert.Equal("Household", hub.Title);
            Assert.Equal(new[] { "Budget Planner", "Family Contacts" }, hub.Cards.Select(x => x.Name).OrderBy(x => x));
        });
    }
}
