/*
 * Manages one resource and its sharing. It reads the resource, adds members in one batch call, and
 * removes a member by email. It also fetches the sharing state, member suggestions, a new share
 * link and a pending invitation. Every path starts with Resources/ followed by the resource id
 * inserted as given, without escaping.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorneDex.Shared.DTO.Apps;

namespace NorneDex.Shared.DTO.Client.Apps
{
    /// <summary>
    /// Auth policies:
    /// - Resource
    /// </summary>
    public class ResourceRoute : ResourceRouteBase
    {
        public ResourceRoute(ApiClient client, string resourceId) : base(client, resourceId) { }

        /// <summary>
        /// This call goes through the client's table lookup by id rather than a path. The caller
        /// picks the DTO type, which must derive from ResourcePublic.
        /// </summary>
        public Task<Dto> GetAsync<Dto>() where Dto : ResourcePublic => Client.TableLookupAsync<Dto>(ResourceId);

        public Task<ICollection<AppSharingMember>> AddMembersAsync(IReadOnlyCollection<AppSharingMemberAddRequest> requests)
        {
            if (requests == null) throw new ArgumentNullException(nameof(requests));
            // The whole collection goes in a single POST to AddBatch, and the reply is read as a
            // collection of sharing members.
            return Client.InvokeAsync<ICollection<AppSharingMember>>($"Resources/{ResourceId}/Sharing/Members/AddBatch", HttpMethod.Post, requests);
        }

        public Task RemoveMemberAsync(string email)
        {
            if (email == null) throw new ArgumentNullException(nameof(email));
            // Only the email identifies the member; it is wrapped in a remove request body and
            // sent by POST.
            return Client.InvokeAsync<AppSharingMemberRemoveRequest>($"Resources/{ResourceId}/Sharing/Members/Remove", HttpMethod.Post, new AppSharingMemberRemoveRequest { Email = email });
        }

        public Task<AppSharing> GetSharingAsync() => Client.InvokeAsync<AppSharing>($"Resources/{ResourceId}/Sharing", HttpMethod.Get);

        public Task<AppSharingSuggestions> GetMemberSuggestionsAsync() => Client.InvokeAsync<AppSharingSuggestions>($"Resources/{ResourceId}/Sharing/Suggestions", HttpMethod.Get);

        public Task<AppSharingShareLink> GenerateShareLinkAsync() => Client.InvokeAsync<AppSharingShareLink>($"Resources/{ResourceId}/Sharing/Sharelink/Generate", HttpMethod.Post);

        public Task<InvitationPublic> GetPendingInvitationAsync() => Client.InvokeAsync<InvitationPublic>($"Resources/{ResourceId}/pendingInvitation", HttpMethod.Get);
    }
}
