using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.RefreshToken;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.Favorites;
using NorneDex.Native.Domain.Http;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Infrastructure.Sync;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client.Users;
using NorneDex.Shared.DTO.Clients.Sync;
using NorneDex.Shared.DTO.Notifications;
using NorneDex.Shared.DTO.Users.TermsOfUse;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// The signed-in user's profile. Favourites, recents, own resources, teams, notifications and consents are kept in
    /// the secure cache and brought up to date with the server by <see cref="Sync"/>; stored credentials and
    /// data-provider tokens stay on the device. A sign-out clears what belongs to the user.
    /// </summary>
    internal class ProfileManager : IProfileManager
    {
        private const string RecentsKey = "Profile/Recents";
        private const string MyResourcesKey = "Profile/MyResources";
        private const string TeamsKey = "Profile/Teams";
        private const string NotificationsKey = "Profile/Notifications";
        private const string CredentialsKeyPrefix = "Profile/Credentials/";
        private const string AuthTokenKeyPrefix = "Profile/AuthTokens/";
        private const int MaxRecents = 20;

        /// <summary>
        /// The built-in collections, whose pages read the resources they list from the resource cache.
        /// </summary>
        private static readonly string[] Collections =
        {
            CollectionInstaller.FavoritesId,
            CollectionInstaller.RecentsId,
            CollectionInstaller.MyResourcesId,
            CollectionInstaller.MyHubsId,
            CollectionInstaller.TeamHubsId,
        };

        private readonly IFavoritesManager _favoritesManager;
        private readonly IRecentQueriesService _recentQueriesService;
        private readonly ITermsOfUseConsentsService _termsOfUseConsentsService;
        private readonly IAccountService _accountService;
        private readonly IApiClientFactory _apiClientFactory;
        private readonly IMessagingManager _messagingManager;
        private readonly DatabaseListManager<ResourceReference> _recents = new DatabaseListManager<ResourceReference>(RecentsKey);
        private readonly SemaphoreSlim _syncLock = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim _refreshTokenLock = new SemaphoreSlim(1, 1);
        private readonly SemaphoreSlim _favoritesSyncLock = new SemaphoreSlim(1, 1);
        private bool _teamsLoaded;

        public ProfileManager(
            IFavoritesManager favoritesManager,
            IRecentQueriesService recentQueriesService,
            ITermsOfUseConsentsService termsOfUseConsentsService,
            IAccountService accountService,
            IApiClientFactory apiClientFactory,
            IMessagingManager messagingManager)
        {
            _favoritesManager = favoritesManager ?? throw new ArgumentNullException(nameof(favoritesManager));
            _recentQueriesService = recentQueriesService ?? throw new ArgumentNullException(nameof(recentQueriesService));
            _termsOfUseConsentsService = termsOfUseConsentsService ?? throw new ArgumentNullException(nameof(termsOfUseConsentsService));
            _accountService = accountService ?? throw new ArgumentNullException(nameof(accountService));
            _apiClientFactory = apiClientFactory ?? throw new ArgumentNullException(nameof(apiClientFactory));
            _messagingManager = messagingManager ?? throw new ArgumentNullException(nameof(messagingManager));

            _messagingManager.Subscribe<LoggedOutMessage>(this, m => ClearUserDataAsync());
            _messagingManager.Subscribe<InstallationDeletedMessage>(this, m => CacheDeletedContentAsync());
        }

        public bool SyncInProgress => _syncLock.CurrentCount == 0;

        /// <summary>
        /// Tells the server which resources are installed and updates or removes them as it answers, then, for a
        /// signed-in user, syncs favourites and reloads own resources, teams, notifications and consents. A sync asked
        /// for while one runs is dropped, unless forced: then it runs after the current one.
        /// </summary>
        public async Task Sync(bool force)
        {
            if (!await _syncLock.WaitAsync(force ? Timeout.Infinite : 0))
            {
                return;
            }

            try
            {
                using (ServiceLocatorCore.ActivityTrackerManager.Sync.TrackActivity())
                {
                    if (await _accountService.GetCurrentAccountAsync() == null)
                    {
                        return;
                    }

                    await SyncInstallationsAsync();
                    using (var client = _apiClientFactory.Create())
                    {
                        await SyncFavoritesAsync(client.User.Favorites);
                        await _termsOfUseConsentsService.SetAllAsync(await client.User.TermsOfUse.GetConsentsAsync() ?? new List<TermsOfUseConsent>());
                    }

                    await RefreshMyResourcesAsync();
                    await RefreshTeamsAsync(force);
                    await RefreshNotificationsAsync();
                    await CacheAllContentAsync();
                }
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, nameof(Sync), ex);
            }
            finally
            {
                _syncLock.Release();
            }
        }

        /// <summary>
        /// Gets new tokens for the signed-in user. When the refresh token is no longer accepted the user must sign in
        /// again: the account is marked so and <see cref="LoginExpirationChangedMessage"/> is sent.
        /// </summary>
        /// <returns>Whether new tokens were had.</returns>
        public async Task<bool> RefreshTokenAsync()
        {
            await _refreshTokenLock.WaitAsync();
            try
            {
                await _accountService.RefreshTokenAsync();
                return true;
            }
            catch (Exception ex) when (ex is RefreshTokenException || ex is RefreshTokenFailureException || ex is InvalidRefreshTokenException)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Warning, nameof(RefreshTokenAsync), ex);
                var account = await _accountService.GetCurrentAccountAsync();
                if (account != null)
                {
                    await account.SetReAuthenticateAsync(true);
                    _messagingManager.Send(new LoginExpirationChangedMessage());
                }

                return false;
            }
            catch (UserNotAuthenticatedException)
            {
                return false;
            }
            finally
            {
                _refreshTokenLock.Release();
            }
        }

        public Task<Credentials> GetCredentialsAsync(string host)
        {
            return ServiceLocatorCore.CacheService.SecureCache.GetObject<Credentials>(CredentialsKeyPrefix + host);
        }

        public Task SetCredentialsAsync(string host, Credentials credentials)
        {
            return credentials == null
                ? ServiceLocatorCore.CacheService.SecureCache.Invalidate(CredentialsKeyPrefix + host)
                : ServiceLocatorCore.CacheService.SecureCache.InsertObject(CredentialsKeyPrefix + host, credentials);
        }

        /// <summary>
        /// A provider that keeps one token per file stores each under "provider/file"; asked for "provider/" with no file,
        /// the first of its tokens is given.
        /// </summary>
        public async Task<string> GetAuthTokenAsync(string tokenId)
        {
            var cache = ServiceLocatorCore.CacheService.SecureCache;
            var key = AuthTokenKeyPrefix + tokenId;
            if (key.EndsWith("/", StringComparison.Ordinal))
                key = (await cache.GetAllKeys()).FirstOrDefault(x => x.StartsWith(key, StringComparison.Ordinal));
            return key == null ? null : await cache.GetObject<string>(key);
        }

        public Task SetAuthTokenAsync(string tokenId, string token)
        {
            return token == null
                ? ServiceLocatorCore.CacheService.SecureCache.Invalidate(AuthTokenKeyPrefix + tokenId)
                : ServiceLocatorCore.CacheService.SecureCache.InsertObject(AuthTokenKeyPrefix + tokenId, token);
        }

        public Task<bool> IsFavoriteAsync(string id) => _favoritesManager.IsFavoriteAsync(id);

        public async Task<ResourceReference[]> GetFavoritesAsync() => (await _favoritesManager.GetAsync()).ToArray();

        /// <summary>
        /// Keeps the favourite on the device and syncs it to the server when one can be reached; the device keeps the
        /// change until a sync gets it there.
        /// </summary>
        public async Task AddFavoriteAsync(ResourceReference reference)
        {
            await _favoritesManager.AddAsync(reference);
            await SyncFavoritesAsync();
            await CacheContentAsync(CollectionInstaller.FavoritesId);
        }

        public async Task RemoveFavoriteAsync(ResourceReference reference)
        {
            await _favoritesManager.RemoveAsync(reference);
            await SyncFavoritesAsync();
            await CacheContentAsync(CollectionInstaller.FavoritesId);
        }

        public async Task<ResourceReference[]> GetRecentsAsync() => (await _recents.GetAllAsync()).ToArray();

        /// <summary>
        /// Puts the resource first among the recents, which keep the last <see cref="MaxRecents"/> opened.
        /// </summary>
        public async Task AddRecentAsync(ResourceReference reference)
        {
            var recents = await _recents.GetAllAsync();
            await _recents.SetAllAsync(new[] { reference }.Concat(recents.Where(x => !x.Equals(reference))).Take(MaxRecents).ToList());
            await CacheContentAsync(CollectionInstaller.RecentsId);
        }

        public async Task RemoveRecentAsync(ResourceReference reference)
        {
            await _recents.DeleteAsync(reference);
            await CacheContentAsync(CollectionInstaller.RecentsId);
        }

        public async Task<ResourceReference[]> GetMyResourcesAsync()
        {
            return (await ServiceLocatorCore.CacheService.SecureCache.GetOrCreateObject(MyResourcesKey, () => new List<ResourceReference>())).ToArray();
        }

        /// <summary>
        /// Reloads the resources shared with the user from the server.
        /// </summary>
        public async Task RefreshMyResourcesAsync()
        {
            using (var client = _apiClientFactory.Create())
            {
                var resources = await client.Search.SearchSharedResourcesAsync() ?? Array.Empty<SharedResource>();
                await ServiceLocatorCore.CacheService.SecureCache.InsertObject(
                    MyResourcesKey,
                    resources.Select(x => new ResourceReference { ResourceId = x.ResourceId, ResourceType = x.ResourceType }).ToList());
            }

            await CacheContentAsync(CollectionInstaller.MyResourcesId, CollectionInstaller.MyHubsId);
        }

        public async Task<TeamPublic[]> GetTeamsAsync()
        {
            return (await ServiceLocatorCore.CacheService.SecureCache.GetOrCreateObject(TeamsKey, () => new List<TeamPublic>())).ToArray();
        }

        /// <summary>
        /// Reloads the user's teams from the server, once per run of the app unless forced, and sends
        /// <see cref="TeamsChangedMessage"/>.
        /// </summary>
        public async Task RefreshTeamsAsync(bool force = false)
        {
            if (_teamsLoaded && !force)
            {
                return;
            }

            using (var client = _apiClientFactory.Create())
            {
                await ServiceLocatorCore.CacheService.SecureCache.InsertObject(TeamsKey, await client.Teams.GetAsync());
            }

            _teamsLoaded = true;
            _messagingManager.Send(new TeamsChangedMessage());
            await CacheContentAsync(CollectionInstaller.TeamHubsId);
        }

        public async Task<Notification[]> GetNotificationsAsync()
        {
            return (await ServiceLocatorCore.CacheService.SecureCache.GetOrCreateObject(NotificationsKey, () => new List<Notification>())).ToArray();
        }

        /// <summary>
        /// Reloads the user's notifications from the server and sends <see cref="NotificationsChangedMessage"/>.
        /// </summary>
        public async Task RefreshNotificationsAsync()
        {
            using (var client = _apiClientFactory.Create())
            {
                await ServiceLocatorCore.CacheService.SecureCache.InsertObject(NotificationsKey, await client.Notifications.GetAsync() ?? new List<Notification>());
            }

            _messagingManager.Send(new NotificationsChangedMessage());
        }

        public Task<List<TermsOfUseConsent>> GetTermsOfUseConsentsAsync() => _termsOfUseConsentsService.GetAsync();

        public Task AddTermsOfUseConsentAsync(TermsOfUseConsent consent) => _termsOfUseConsentsService.InsertAsync(consent);

        public Task<List<string>> GetRecentSearchQueries() => _recentQueriesService.GetAsync();

        public Task StoreSearchQuery(string query) => _recentQueriesService.InsertAsync(query);

        /// <summary>
        /// Answers the invitation on the server; an accepted one brings the new resources and teams with a sync.
        /// </summary>
        /// <returns>Whether the answer was taken.</returns>
        public async Task<bool> RespondToInvitationAsync(InvitationPublic invitation, InvitationAction action, string token)
        {
            if (invitation == null)
            {
                throw new ArgumentNullException(nameof(invitation));
            }

            using (var client = _apiClientFactory.Create())
            {
                await client.Invitations.RespondToInvitationAsync(invitation.Id, action, token);
            }

            await Sync(true);
            return true;
        }

        /// <summary>
        /// One favourites sync at a time: the server list that the sign-in's sync saves, with its clean-up of sent
        /// changes, would otherwise drop a favourite that a sync of its own has just sent.
        /// </summary>
        private async Task SyncFavoritesAsync(SyncRouteBase route)
        {
            await _favoritesSyncLock.WaitAsync();
            try
            {
                await _favoritesManager.SyncAsync(route);
            }
            finally
            {
                _favoritesSyncLock.Release();
            }
        }

        private async Task SyncFavoritesAsync()
        {
            try
            {
                if (await _accountService.GetCurrentAccountAsync() == null)
                {
                    return;
                }

                using (var client = _apiClientFactory.Create())
                {
                    await SyncFavoritesAsync(client.User.Favorites);
                }
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Warning, nameof(SyncFavoritesAsync), ex);
            }
        }

        /// <summary>
        /// Sends the installed resources with their versions; those the server changed are updated and those it
        /// removed are deleted. The server's soft lock is kept in the settings.
        /// </summary>
        private async Task SyncInstallationsAsync()
        {
            var installation = ServiceLocatorCore.InstallationService;
            var installed = new List<ResourcePublic>();
            foreach (var app in await installation.GetInstalledAppsAsync())
            {
                // A package (an app generated from a spreadsheet, or installed from a file) is on this device only.
                if (!await installation.GetAppInstaller(app.Id).IsPackageAsync())
                {
                    installed.Add(app);
                }
            }

            installed.AddRange(await installation.GetInstalledHubsAsync());

            SyncResponse response;
            using (var client = _apiClientFactory.Create())
            {
                response = await client.Installations.SyncAsync(
                    ServiceLocatorCore.TelemetryService.AppVersion,
                    installed.Select(x => new SyncResource { Id = x.Id, Version = x.Version }).ToList());
            }

            if (response == null)
            {
                return;
            }

            ServiceLocatorCore.SettingsService.SoftLocked = response.SoftLocked;
            ServiceLocatorCore.SettingsService.SoftLockedMessage = response.SoftLockedMessage;

            foreach (var resource in installed)
            {
                var isApp = resource is AppPublic;
                if (response.RemovedResources?.Any(x => x.Id == resource.Id) == true)
                {
                    await (isApp ? installation.GetAppInstaller(resource.Id).DeleteAsync() : installation.GetHubInstaller(resource.Id).DeleteAsync());
                }
                else if (response.UpdatedResources?.Any(x => x.Id == resource.Id) == true)
                {
                    await (isApp ? (Task)installation.GetAppInstaller(resource.Id).UpdateAsync() : installation.GetHubInstaller(resource.Id).UpdateAsync());
                }
            }
        }

        /// <summary>
        /// Caches what the collections and the installed hubs list, the resources whose content is other resources.
        /// </summary>
        private async Task CacheAllContentAsync()
        {
            await CacheContentAsync(Collections.Concat((await ServiceLocatorCore.InstallationService.GetInstalledHubsAsync()).Select(x => x.Id)).ToArray());
        }

        /// <summary>
        /// A deleted app or hub leaves the resource cache, but a collection or an installed hub may still list it.
        /// </summary>
        private async void CacheDeletedContentAsync()
        {
            try
            {
                await CacheAllContentAsync();
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, nameof(CacheDeletedContentAsync), ex);
            }
        }

        /// <summary>
        /// Puts the resources that each collection or hub lists into the resource cache, which their pages read, and
        /// sends <see cref="InstallationChangedMessage"/> for each, so that its page and the main menu reload. A
        /// resource that can't be fetched now stays out of the list until a later sync.
        /// </summary>
        private async Task CacheContentAsync(params string[] ids)
        {
            foreach (var id in ids)
            {
                try
                {
                    await ServiceLocatorCore.ResourceCacheService.DownloadAsync(await GetContentIdsAsync(id), ResourceCacheDownloadMode.DownloadMissing);
                }
                catch (Exception ex)
                {
                    ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Warning, nameof(CacheContentAsync), ex);
                }

                _messagingManager.Send(new InstallationChangedMessage(id));
            }
        }

        /// <summary>
        /// The ids of the resources a collection lists, as its page reads them, or those an installed hub holds.
        /// </summary>
        private async Task<IEnumerable<string>> GetContentIdsAsync(string id)
        {
            switch (id)
            {
                case CollectionInstaller.FavoritesId:
                    return (await GetFavoritesAsync()).Select(x => x.ResourceId);
                case CollectionInstaller.RecentsId:
                    return (await GetRecentsAsync()).Select(x => x.ResourceId);
                case CollectionInstaller.MyResourcesId:
                case CollectionInstaller.MyHubsId:
                    return (await GetMyResourcesAsync()).Select(x => x.ResourceId);
                case CollectionInstaller.TeamHubsId:
                    return (await GetTeamsAsync()).SelectMany(x => x.Hubs).Distinct();
                default:
                    return (await ServiceLocatorCore.InstallationService.GetHubInstaller(id).FindInstalledAsync())?.AppIds ?? new List<string>();
            }
        }

        /// <summary>
        /// After a sign-out nothing of the user stays on the device: favourites, recents, own resources, teams,
        /// notifications, consents and search queries are cleared.
        /// </summary>
        private async void ClearUserDataAsync()
        {
            try
            {
                await _favoritesManager.ClearAsync();
                await _recents.ClearAsync();
                await _termsOfUseConsentsService.ClearAsync();
                await _recentQueriesService.ClearAsync();
                await ServiceLocatorCore.CacheService.SecureCache.Invalidate(new[] { MyResourcesKey, TeamsKey, NotificationsKey });
                _teamsLoaded = false;
                _messagingManager.Send(new TeamsChangedMessage());
                _messagingManager.Send(new NotificationsChangedMessage());
                await CacheContentAsync(Collections);
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, nameof(ClearUserDataAsync), ex);
            }
        }
    }
}
