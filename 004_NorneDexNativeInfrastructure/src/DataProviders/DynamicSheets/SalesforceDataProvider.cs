/*
 * Fetches a file from a dynamic sheet URL on behalf of a Salesforce account. The OAuth settings
 * point at the Salesforce login service, and each download sends the access token and a SOAP
 * server address as JSON in a custom request header. The fileId is used as the request URI itself.
 * The class is marked Obsolete, so any use draws a compiler warning.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using NorneDex.Native.Domain;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Infrastructure.DataProviders.DynamicSheets
{
    [Obsolete("Superseded by the generic DynamicSheetDataProvider class")]
    internal class SalesforceDataProvider : OAuthDataProvider
    {
        public override string Name => "Salesforce";

        public SalesforceDataProvider()
        {
            AuthorizeEndpoint = "https://login.salesforce.com/services/oauth2/authorize";
            TokenEndpoint = "https://login.salesforce.com/services/oauth2/token";
            ClientId = "YOUR_SALESFORCE_CONSUMER_KEY";
            ClientSecret = "YOUR_SALESFORCE_CONSUMER_SECRET";
            // refresh_token in the scope asks Salesforce to issue a refresh token alongside the
            // access token.
            Scope = "full refresh_token";
            RedirectUri = "http://localhost";
        }

        protected override async Task<DownloadResult> DownloadFileAsync(string appId, string fileId, string accessToken, bool includeData)
        {
            try
            {
                using (var handler = ServiceLocatorCore.NetworkService.CreateMessageHandler())
                using (var client = new HttpClient(handler))
                {
                    var salesforceParams = new Dictionary<string, object>
                    {
                        { "OAuthAccessToken", accessToken },
                        { "OAuthServerUrl", "https://eu11.salesforce.com/services/Soap/c/33.0/YOUR_SALESFORCE_ORG_ID" }
                    };
                    client.DefaultRequestHeaders.Add("X-ALTENOR-DS-PARAMS", JsonConvert.SerializeObject(salesforceParams));

                    // Without data a HEAD request is sent. Its body is empty, so the result then
                    // holds the ETag and an empty byte array.
                    using (var request = new HttpRequestMessage(includeData ? HttpMethod.Get : HttpMethod.Head, fileId))
                    using (var response = await client.SendAsync(request))
                    {
                        response.EnsureSuccessStatusCode();
                        // The revision comes from the ETag response header through GetETag.
                        var rev = response.Headers.GetETag();
                        var fileData = await response.Content.ReadAsByteArrayAsync();
                        return new DownloadResult(rev, fileData);
                    }
                }
            }
            catch
            {
                // Every failure, including a non-success status raised by EnsureSuccessStatusCode,
                // is reported as DataProviderUnauthorizedException.
                throw new DataProviderUnauthorizedException();
            }
        }
    }
}
