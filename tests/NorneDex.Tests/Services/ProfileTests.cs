/*
 * Checks the profile manager against the server and the pages built on it. Favourites must stay in
 * step with the server in both directions. Opening a hub must update recents and the user's own
 * resources. The home page tabs must follow sign-in, favourites and opened apps. A hub page must
 * still list an app after the app is installed and deleted. Server state is shared between tests,
 * so each test removes the favourites it adds.
 */
using System.Linq;
using System.Threading.Tasks;
using cyrolin.Core.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Shared.DTO;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Services
{
    public class ProfileTests
    {
        [Fact]
        public Task FavouritesSyncToTheServerAndBack() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var profile = ServiceLocatorCore.ProfileManager;
            // References built from an id and a type are expected to equal the ones the server
            // returns, which Contains and Equal below rely on.
            var budget = ReferenceUtil.CreateResourceReference(AppHost.BudgetAppId, ResourceType.App);
            var hub = ReferenceUtil.CreateResourceReference(AppHost.HouseholdHubId, ResourceType.Hub);
            using var client = ServiceLocatorCore.ApiClientFactory.Create();

            await profile.AddFavoriteAsync(budget);
            Assert.True(await profile.IsFavoriteAsync(AppHost.BudgetAppId));
            Assert.Contains(budget, await client.User.Favorites.GetAsync());

            // A favourite added elsewhere comes to the device with the next sync.
            await client.User.Favorites.AddAsync(hub);
            await profile.Sync(true);
            // Both sides are sorted by ResourceId so that the comparison ignores order.
            Assert.Equal(new[] { budget, hub }.OrderBy(x => x.ResourceId), (await profile.GetFavoritesAsync()).OrderBy(x => x.ResourceId));

            await profile.RemoveFavoriteAsync(budget);
            await profile.RemoveFavoriteAsync(hub);
            Assert.Empty(await profile.GetFavoritesAsync());
            // Both the device and the server must be empty, so no favourite carries into other
            // tests.
            Assert.Empty(await client.User.Favorites.GetAsync());
        });

        [Fact]
        public Task RecentsAndOwnResourcesListWhatTheUserOpenedAndTheServerHolds() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var profile = ServiceLocatorCore.ProfileManager;

            // Opening the hub is expected to make it the newest recent item and, once refreshed,
            // one of the user's own resources.
            await ServiceLocatorCore.InstallationService.OpenHubAsync(AppHost.HouseholdHubId);
            await profile.RefreshMyResourcesAsync();

            Assert.Equal(AppHost.HouseholdHubId, (await profile.GetRecentsAsync()).First().ResourceId);
            Assert.Contains(ReferenceUtil.CreateResourceReference(AppHost.HouseholdHubId, ResourceType.Hub), await profile.GetMyResourcesAsync());
        });

        [Fact]
        public Task AfterSignInTheHomePageTabsListTheUsersResourcesAndFollowFavouritesAndOpenedApps() => AppHost.Current.RunAsync(async () =>
        {
            // Starts signed out so that the sign-in below starts a sync.
            await ServiceLocatorCore.AccountService.LogOutAsync();
            var profile = ServiceLocatorCore.ProfileManager;
            var home = new HomePageViewModel();
            // Returns the card names of the home page tab with the given id; Single throws if that
            // tab is missing or appears twice.
            string[] Tab(string id) => home.Pages.OfType<CollectionPageViewModel>().Single(x => x.Id == id).Cards.Select(x => x.Name).ToArray();
            var budget = ReferenceUtil.CreateResourceReference(AppHost.BudgetAppId, ResourceType.App);

            // A favourite added while the sign-in's sync runs is kept.
            var syncRuns = AppHost.WaitUntilAsync(() => profile.SyncInProgress);
            await AppHost.SignInAsync();
            await syncRuns;
            await profile.AddFavoriteAsync(budget);
            // Waits instead of asserting, because the tabs fill in as the sync and the favourite
            // change reach the view model; the hub must appear in three tabs.
            await AppHost.WaitUntilAsync(() => !profile.SyncInProgress && Tab(ResourceIds.Other.Favorites).Contains("Budget Planner")
                && Tab(ResourceIds.Other.Hubs).Contains("Household") && Tab(ResourceIds.Other.AllApps).Contains("Household")
                && Tab(ResourceIds.Other.TeamHubs).Contains("Household"));

            await AppHost.OpenAppAsync(AppHost.BudgetAppId);
            // Opening the app is expected to put it first in the History tab.
            await AppHost.WaitUntilAsync(() => Tab(ResourceIds.Other.History).FirstOrDefault() == "Budget Planner");
            await profile.RemoveFavoriteAsync(budget);
            await AppHost.WaitUntilAsync(() => !Tab(ResourceIds.Other.Favorites).Contains("Budget Planner"));
        });

        [Fact]
        public Task AHubStillListsAnAppUninstalledFromIt() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            await ServiceLocatorCore.InstallationService.GetHubInstaller(AppHost.HouseholdHubId).InstallAsync();
            var hub = new HubPageViewModel(AppHost.HouseholdHubId);
            // The hub shows two cards before anything changes.
            await AppHost.WaitUntilAsync(() => hub.Cards.Count == 2);
            var reloads = 0;
            // Counting reloads lets the wait below tell a rebuilt list from the old list that is
            // still showing.
            hub.Cards.CollectionChanged += (s, e) => reloads++;

            await ServiceLocatorCore.InstallationService.GetAppInstaller(AppHost.BudgetAppId).InstallAsync();
            await ServiceLocatorCore.InstallationService.GetAppInstaller(AppHost.BudgetAppId).DeleteAsync();

            await AppHost.WaitUntilAsync(() => reloads > 0 && hub.Cards.Count == 2);
            // Deleting the app on the device does not remove it from the hub's cards.
            Assert.Contains("Budget Planner", hub.Cards.Select(x => x.Name));
        });
    }
}
