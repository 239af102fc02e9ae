using System.Linq;
using System.Threading.Tasks;
using cyrolin.Core.ViewModels.Pages;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Shared.DTO;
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
            // The hub page's title bar shows its title, the hub's team, through the page's title template.
            var titleBar = (Xamarin.Forms.View)AppHost.Views<cyrolin.Core.Views.PageViews.HubPage>()
                .Last(x => x.BindingContext == hub).FindByName("titleBar");
            Assert.Equal(new[] { "Family" }, AppHost.Views<Xamarin.Forms.Label>(titleBar).Where(x => x.IsVisible).Select(x => x.Text));
        });

        [Fact]
        public Task ASignedOutHistoryRefreshListsTheRecents() => AppHost.Current.RunAsync(async () =>
        {
            // The sign-out clears the user's recents on its own, ending with this message (which a sync sends too: none
            // runs by then).
            await AppHost.SignInAsync();
            await ServiceLocatorCore.ProfileManager.Sync(true);
            var cleared = false;
            var subscription = ServiceLocatorCore.MessagingManager.Subscribe<NotificationsChangedMessage>(this, m => cleared = true);
            await ServiceLocatorCore.AccountService.LogOutAsync();
            await AppHost.WaitUntilAsync(() => cleared);
            ServiceLocatorCore.MessagingManager.Unsubscribe<NotificationsChangedMessage>(subscription);
            // Opened on this phone since, but no longer among the resources it keeps.
            await ServiceLocatorCore.ProfileManager.AddRecentAsync(ReferenceUtil.CreateResourceReference(AppHost.BudgetAppId, ResourceType.App));
            await ServiceLocatorCore.ResourceCacheService.DeleteAsync(AppHost.BudgetAppId);
            var page = new CollectionPageViewModel(ResourceIds.Other.History, null);

            await page.RefreshCommand.ExecuteAsync();

            await AppHost.WaitUntilAsync(() => page.Cards.Any(x => x.Name == "Budget Planner"));
        });

    }
}
