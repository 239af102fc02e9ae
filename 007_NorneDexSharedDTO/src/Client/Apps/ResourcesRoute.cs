/*
 * Entry point for resources. Its indexers give a per-resource route, and two batch calls post a
 * set of ids to different endpoints. The first sends the collection itself as the body, and the
 * second wraps a list copy of it in a request object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Common;
using NorneDex.Shared.DTO.GlobalSearch;

namespace NorneDex.Shared.DTO.Client.Apps
{
    public class ResourcesRoute : Route
    {
        public ResourceRoute this[string resourceId] => new ResourceRoute(Client, resourceId);

        /// <summary>
        /// Each access builds a new route, and the Guid is passed on in its default hyphenated
        /// string form.
        /// </summary>
        public ResourceRoute this[Guid resourceId] => new ResourceRoute(Client, resourceId.ToString());

        public ResourcesRoute(ApiClient client)
            : base(client)
        {
        }

        public Task<GetResourcesBatchResponse> GetResourcesBatchAsync(
            IReadOnlyCollection<string> ids)
        {
            // Null is rejected here, but an empty collection is still sent.
            if (ids == null)
            {
                throw new ArgumentNullException(nameof(ids));
            }

            return Client.InvokeAsync<GetResourcesBatchResponse>("Resources/GetResourcesBatch", HttpMethod.Post, ids);
        }

        public Task<GetResourcesBatch2Response> GetResourcesBatch2Async(
            IReadOnlyCollection<string> ids)
        {
            if (ids == null)
            {
                throw new ArgumentNullException(nameof(ids));
            }

            // ToList copies the ids, so later changes to the caller's collection do not affect
            // this request.
            var req = new GetResourcesBatch2Request
            {
                Ids = ids.ToList(),
            };
            return Client.InvokeAsync<GetResourcesBatch2Response>("Resources/GetResourcesBatch2", HttpMethod.Post, req);
        }
    }
}
