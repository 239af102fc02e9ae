/*
 * Sends row changes for one app's list to the service. Adding, patching and deleting rows all send
 * a request body to the same rows path and differ only in HTTP method. The change log is read from
 * a separate path that takes no list id. Optional headers are handed to the client call as given.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using NorneDex.Shared.DTO.Apps;
using NorneDex.Shared.DTO.ListData;

namespace NorneDex.Shared.DTO.Client.Apps
{
    /// <summary>
    /// Auth policies:
    /// - App
    /// </summary>
    public class ListsRoute : AppRouteBase
    {
        public ListsRoute(ApiClient client, string appId) : base(client, appId) { }

        public Task PostRowAsync(string listId, ListDataPostRowRequest request, Dictionary<string, string> requestHeaders = null)
        {
            // Both arguments are checked before the path is built. Here the exception is thrown at
            // once, at the call site.
            if (listId == null) throw new ArgumentNullException(nameof(listId));
            if (request == null) throw new ArgumentNullException(nameof(request));

            return Client.InvokeAsync(
                $"apps/{Uri.EscapeDataString(AppId)}/lists/{Uri.EscapeDataString(listId)}/rows", HttpMethod.Post,
                request, null, requestHeaders: requestHeaders);
        }

        /// <summary>
        /// This method is async, unlike its siblings. A null argument therefore does not throw at
        /// the call; it comes back as a faulted task, seen when the task is awaited.
        /// </summary>
        public async Task PatchRowAsync(string listId, ListDataPatchRowRequest request, Dictionary<string, string> requestHeaders = null)
        {
            if (listId == null) throw new ArgumentNullException(nameof(listId));
            if (request == null) throw new ArgumentNullException(nameof(request));

            await Client.InvokeAsync(
                $"apps/{Uri.EscapeDataString(AppId)}/lists/{Uri.EscapeDataString(listId)}/rows", HttpMethod.Patch,
                request, requestHeaders: requestHeaders);
        }

        public Task DeleteRowAsync(string listId, ListDataDeleteRowRequest request, Dictionary<string, string> requestHeaders = null)
        {
            if (listId == null) throw new ArgumentNullException(nameof(listId));
            if (request == null) throw new ArgumentNullException(nameof(request));

            return Client.InvokeAsync(
                $"apps/{Uri.EscapeDataString(AppId)}/lists/{Uri.EscapeDataString(listId)}/rows", HttpMethod.Delete,
                request, requestHeaders: requestHeaders);
        }

        /// <summary>
        /// No list id is taken: the path is lists/rowslog directly under the escaped app id.
        /// </summary>
        public Task<List<AppListRowLogEntry>> GetChangeLogAsync()
        {
            return Client.InvokeAsync<List<AppListRowLogEntry>>(
                $"apps/{Uri.EscapeDataString(AppId)}/lists/rowslog", HttpMethod.Get);
        }
    }
}
