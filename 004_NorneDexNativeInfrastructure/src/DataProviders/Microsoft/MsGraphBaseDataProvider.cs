/*
 * Shared download logic for Microsoft Graph style providers. Subclasses turn a file id into a
 * drive item URL. This class then fetches either the item's metadata for its eTag, or the item's
 * /content for bytes plus ETag, sending the access token as a Bearer header.
 */
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using NorneDex.Native.Domain;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Infrastructure.DataProviders.Microsoft
{
    public abstract class MsGraphBaseDataProvider : OAuthDataProvider
    {
        protected override async Task<DownloadResult> DownloadFileAsync(string appId, string fileId, string accessToken, bool includeData)
        {
            var requestUri = GetDriveItemUrl(fileId);
            // A new HttpClient is made per call on a handler from the network service, so the
            // Authorization header set below applies to this call only.
            using (var client = new System.Net.Http.HttpClient(ServiceLocatorCore.NetworkService.CreateMessageHandler()))
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

                if (!includeData)
                {
                    // It appears the optimization over HEAD requests that the metadata GET request is
                    // okay to be responded with a 302 redirect, vs. content requests which have to be
                    // responded with a 404.

                    var stringContent = await client.GetStringAsync(requestUri);
                    // GetStringAsync throws on a non-success status, so a missing item on this
                    // path surfaces as an HTTP exception rather than
                    // DataProviderUnauthorizedException.
                    var jsonObject = JObject.Parse(stringContent);
                    // The cast yields null when the JSON has no eTag property.
                    var rev = (string) jsonObject["eTag"];
                    return new DownloadResult(rev);
                }
            
                // GetDriveItemUrl must return the item URL without a trailing slash, since
                // /content is appended directly.
                requestUri += "/content";
                using (var response = await client.GetAsync(requestUri))
                {
                    // 404 is checked before EnsureSuccessStatusCode so that a missing or
                    // inaccessible file becomes DataProviderUnauthorizedException; other error
                    // statuses throw HttpRequestException.
                    if (response.StatusCode == System.Net.HttpStatusCode.NotFound)
                    {
                        throw new DataProviderUnauthorizedException();
                    }
            
                    response.EnsureSuccessStatusCode();
                    var rev = response.Headers.GetETag();
                    var fileData = await response.Content.ReadAsByteArrayAsync();
                    return new DownloadResult(rev, fileData);
                }
            }
        }

        /// <summary>
        /// Maps a provider-specific file id to its drive item URL; implementations may throw
        /// ArgumentException for ids they cannot parse.
        /// </summary>
        protected abstract string GetDriveItemUrl(string fileId);
    }
}
