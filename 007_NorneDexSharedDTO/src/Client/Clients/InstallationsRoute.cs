using NorneDex.Shared.DTO;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using NorneDex.Shared.DTO.Clients;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorneDex.Shared.DTO.Authentication;
using NorneDex.Shared.DTO.Clients.Sync;
using NorneDex.Shared.DTO.Clients.Push;

namespace NorneDex.Shared.DTO.Client.Clients
{
    /// <summary>
    ///     Represents a client for installations API.
    /// </summary>
    public class InstallationsRoute : Route
    {
        /// <summary>
        ///     Creates a new <see cref="InstallationsRoute" /> instance.
        /// </summary>
        /// <param name="client">The API client.</param>
        public InstallationsRoute(ApiClient client) : base(client)
        {
        }

        /// <summary>
        ///     Syncs the current client state with the backend.
        /// </summary>
        /// <param name="clientVersion">The client version.</param>
        /// <param name="resources">The resource list.</param>
        /// <returns>The sync result.</returns>
        /// <exception cref="ArgumentException">The clientVersion is null or empty.</exception>
        /// <exception cref="ArgumentNullException">The resources is null.</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task<SyncResponse?> SyncAsync
        (
            string clientVersion,
            IReadOnlyCollection<SyncResource> resources
        )
        {
            // An empty version string is rejected as well as null; an empty resource collection is
            // allowed.
            if (string.IsNullOrEmpty(clientVersion))
            {
                throw new ArgumentException(nameof(clientVersion));
            }

            if (resources == null)
            {
                throw new ArgumentNullException(nameof(resources));
            }

            var request = new SyncRequest
            {
                ClientVersion = clientVersion,
                Resources = resources
            };

            return Client.InvokeAsync<SyncResponse>(
            "installations/sync",
             HttpMethod.Post,
              request
            );
        }


        /// <summary>
        /// Registers push delivery for an installation with a PUT to its id, so calling it again
        /// replaces the earlier registration.
        /// </summary>
        public Task RegisterPushAsync(string platform, string token, string instalationId , JObject template)
        {
            if(string.IsNullOrEmpty(platform))
            {
                throw new ArgumentException(nameof(platform));
            }

            if(string.IsNullOrEmpty(token))
            {
                throw new ArgumentException(nameof(token));
            }

            if(string.IsNullOrEmpty(instalationId))
            {
                throw new ArgumentException(nameof(instalationId));
            }

            if(template == null)
            {
                throw new ArgumentNullException(nameof(template));
            }
            // This goes through InvokePushAsync, not InvokeAsync; the device token is sent as
            // PushChannel.
            return Client.InvokePushAsync(
            $"installations/{instalationId}",
             HttpMethod.Put,
             new NotificationInstallation()
             {
                 Platform=platform,
                 Templates=template,
                 PushChannel=token
             }
            );
        }

    }
}
