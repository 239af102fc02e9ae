/*
 * Client calls for invitations: one reads an invitation by id, the other posts an InvitationAction
 * for it. Both throw on a null id before any call is made, and both pass an optional token as a
 * "token" entry. Without a token, GetAsync uses the plain lookup overload, while
 * RespondToInvitationAsync sends an empty dictionary.
 */
using NorneDex.Shared.DTO.Common;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace NorneDex.Shared.DTO.Client.AccessControl
{
    public class InvitationsRoute : Route
    {
        public InvitationsRoute(
            ApiClient client)
            : base(client)
        {
        }

        public Task<InvitationPublic> GetAsync(
            string id,
            string token = null)
        {
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            // Only a non-null token selects the overload with extra parameters, so an empty string
            // still counts as a token.
            if (token != null)
            {
                return Client.TableLookupAsync<InvitationPublic>(
                    id,
                    new()
                    {
                        ["token"] = token,
                    });
            }

            return Client.TableLookupAsync<InvitationPublic>(id);
        }

        public Task RespondToInvitationAsync(
            string id,
            InvitationAction action,
            string token = null)
        {
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            var query = new System.Collections.Generic.Dictionary<string, string>();
            if (token != null)
            {
                query["token"] = token;
            }

            // The id is percent-encoded for characters not valid in a URI before it goes into the
            // path. The response is typed as object and is not handed back to the caller.
            return Client.InvokeAsync<object>(
                $"InvitationPublic/{Uri.EscapeUriString(id)}",
                HttpMethod.Post,
                new InvitationUserResponseRequest
                {
                    Action = action,
                },
                query);
        }
    }
}
