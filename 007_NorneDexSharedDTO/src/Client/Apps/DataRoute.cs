/*
 * Moves bulk data for one app: it uploads values by POST to an app-scoped path, and downloads the
 * app's own data or its parent data as raw bytes, passing the app id as a request parameter rather
 * than in the path.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace NorneDex.Shared.DTO.Client.Apps
{
    public class DataRoute : AppRouteBase
    {
        public DataRoute(ApiClient client, string appId) : base(client, appId) { }

        public async Task UploadDataAsync(AppDataValues values)
        {
            if (values == null) throw new ArgumentNullException(nameof(values));

            string url = "apps/" + Uri.EscapeDataString(AppId) + "/data/upload";
            await Client.InvokeAsync(url, HttpMethod.Post, values);
        }

        public async Task<byte[]> DownloadAppDataAsync()
        {
            var request = new Dictionary<string, string>
            {
                ["appId"] = AppId
            };

            // Only the result's Data bytes reach the caller.
            var result = await Client.DownloadAsync("AppData", HttpMethod.Get, request);
            return result.Data;
        }

        public async Task<byte[]> DownloadParentDataAsync()
        {
            var request = new Dictionary<string, string>
            {
                ["appId"] = AppId
            };

            // Same request as the app data download, aimed at the parent-data endpoint.
            var result = await Client.DownloadAsync("AppData/ParentData", HttpMethod.Get, request);
            return result.Data;
        }
    }
}
