/*
 * Declares the profile operations as asynchronous calls, mostly split into getters that return
 * stored arrays or lists and separate Refresh, Add, Remove or Sync calls that change them, with
 * SyncInProgress telling whether a sync is running. Credentials are kept per host string and auth
 * tokens per token id, so each server and token id has its own entry. RefreshTokenAsync and
 * RespondToInvitationAsync report their outcome as a bool, and Sync and RefreshTeamsAsync take a
 * force flag, optional only for teams.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Notifications;
using NorneDex.Shared.DTO.Users.TermsOfUse;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// The signed-in user's profile: favourites, recents, own resources, teams, notifications, consents,
    /// stored credentials and tokens, and their sync with the server.
    /// </summary>
    public interface IProfileManager
    {
        bool SyncInProgress { get; }

        Task Sync(bool force);

        Task<bool> RefreshTokenAsync();

        Task<Credentials> GetCredentialsAsync(string host);

        Task SetCredentialsAsync(string host, Credentials credentials);

        Task<string> GetAuthTokenAsync(string tokenId);

        Task SetAuthTokenAsync(string tokenId, string token);

        Task<bool> IsFavoriteAsync(string id);

        Task<ResourceReference[]> GetFavoritesAsync();

        Task AddFavoriteAsync(ResourceReference reference);

        Task RemoveFavoriteAsync(ResourceReference reference);

        Task<ResourceReference[]> GetRecentsAsync();

        Task AddRecentAsync(ResourceReference reference);

        Task RemoveRecentAsync(ResourceReference reference);

        Task<ResourceReference[]> GetMyResourcesAsync();

        Task RefreshMyResourcesAsync();

        Task<TeamPublic[]> GetTeamsAsync();

        Task RefreshTeamsAsync(bool force = false);

        Task<Notification[]> GetNotificationsAsync();

        Task RefreshNotificationsAsync();

        Task<List<TermsOfUseConsent>> GetTermsOfUseConsentsAsync();

        Task AddTermsOfUseConsentAsync(TermsOfUseConsent consent);

        /// <summary>
        /// Unlike the array results above, search queries come back as a mutable List of plain
        /// strings.
        /// </summary>
        Task<List<string>> GetRecentSearchQueries();

        Task StoreSearchQuery(string query);

        Task<bool> RespondToInvitationAsync(InvitationPublic invitation, InvitationAction action, string token);
    }
}
