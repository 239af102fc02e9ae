using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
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
            var budget = ReferenceUtil.CreateResourceReference(AppHost.BudgetAppId, ResourceType.App);
            var hub = ReferenceUtil.CreateResourceReference(AppHost.HouseholdHubId, ResourceType.Hub);
            using var client = ServiceLocatorCore.ApiClientFactory.Create();

            await profile.AddFavoriteAsync(budget);
            Assert.True(await profile.IsFavoriteAsync(AppHost.BudgetAppId));
            Assert.Contains(budget, await client.User.Favorites.GetAsync());

            // A favourite added elsewhere comes to the device with the next sync.
            await client.User.Favorites.AddAsync(hub);
            await profile.Sync(true);
            Assert.Equal(new[] { budget, hub }.OrderBy(x => x.ResourceId), (await profile.GetFavoritesAsync()).OrderBy(x => x.ResourceId));

            await profile.RemoveFavoriteAsync(budget);
            await profile.RemoveFavoriteAsync(hub);
            Assert.Empty(await profile.GetFavoritesAsync());
            Assert.Empty(await client.User.Favorites.GetAsync());
        });

        [Fact]
        public Task RecentsAndOwnResourcesListWhatTheUserOpenedAndTheServerHolds() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var profile = ServiceLocatorCore.ProfileManager;

            await ServiceLocatorCore.InstallationService.OpenHubAsync(AppHost.HouseholdHubId);
            await profile.RefreshMyResourcesAsync();

            Assert.Equal(AppHost.HouseholdHubId, (await profile.GetRecentsAsync()).First().ResourceId);
            Assert.Contains(ReferenceUtil.CreateResourceReference(AppHost.HouseholdHubId, ResourceType.Hub), await profile.GetMyResourcesAsync());
        });
    }
}
