/*
 * Search calls: a text search whose query and filter are sent as GET parameters, and a
 * parameterless call that lists shared resources.
 */
using NorneDex.Shared.DTO.Common;
using NorneDex.Shared.DTO.GlobalSearch;
using System;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace NorneDex.Shared.DTO.Client.Apps
{
    public class SearchRoute : Route
    {
        public SearchRoute(
            ApiClient client)
            : base(client)
        {
        }

        public Task<GlobalSearchResult> SearchAsync(
            string query,
            SearchFilter filter = SearchFilter.All)
        {
            // Only null is rejected, so an empty query is still sent.
            if (query == null)
            {
                throw new ArgumentNullException(nameof(query));
            }

            // The filter is sent as its enum name formatted with the invariant culture, so the
            // default sends All.
            return Client.InvokeAsync<GlobalSearchResult>(
                $"Search",
                HttpMethod.Get,
                parameters: new()
                {
                    ["query"] = query,
                    ["filter"] = Convert.ToString(filter, CultureInfo.InvariantCulture),
                });
        }

        public Task<SharedResource[]> SearchSharedResourcesAsync()
        {
            return Client.InvokeAsync<SharedResource[]>(
                $"Search/SharedResources",
                HttpMethod.Get);
        }
    }
}
