/*
 * Connects to the dynamic sheet API through OAuth, with endpoints derived from the current API
 * base address. Tokens are kept per file, and the file id travels in the authorize request.
 * Downloads go through the shared API client with the access token.
 */
using System;
using System.Threading.Tasks;
using IdentityModel.Client;
using NorneDex.Native.Domain;
using NorneDex.Shared.DTO.Client;
using NorneDex.Shared.Util;

namespace NorneDex.Native.Infrastructure.DataProviders.DynamicSheets
{
    internal class DynamicSheetDataProvider : OAuthDataProvider
    {
        public override string Name => "Dynamic Sheet";

        public DynamicSheetDataProvider()
        {
            var baseImportUri = ServiceLocatorCore.ApiUriFactory.Create().Current;
            AuthorizeEndpoint = new Uri(baseImportUri, "api/ds/oauth2/auth").AbsoluteUri;
            TokenEndpoint = new Uri(baseImportUri, "api/ds/oauth2/token").AbsoluteUri;
            ClientId = "YOUR_DYNAMIC_SHEET_CLIENT_ID";
            ClientSecret = null;
            Scope = null;
            // This is the out-of-band redirect used by installed OAuth clients, where the code is
            // not sent to a callback address.
            RedirectUri = "urn:ietf:wg:oauth:2.0:oob";
        }

        public override string GetTokenId(string fileId)
        {
            // Appending the file id gives each file its own token entry. For example, file 42 gets
            // the base id followed by /42.
            return base.GetTokenId(fileId) + "/" + fileId;
        }

        protected override string CreateAuthorizeUrl(string fileId)
        {
            return new RequestUrl(AuthorizeEndpoint).CreateAuthorizeUrl(
                clientId: ClientId,
                responseType: "code",
                scope: Scope,
                redirectUri: RedirectUri,
                nonce: null,
                state: null,
                loginHint: null,
                codeChallenge: null, // PKCE not supported by DS
                prompt: null,
                extra: new
                {
                    __FileId__ = fileId, // filters out accounts
                });
        }

        protected override async Task<DownloadResult> DownloadFileAsync(string appId, string fileId, string accessToken, bool includeData)
        {
            try
            {
                using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                {
                    if (includeData)
                    {
                        // Both calls return a DownloadResult built by the API client, holding
                        // either the full download or only the version.
                        return await client.DynamicSheets.DownloadAsync(fileId, accessToken);
                    }
                    return await client.DynamicSheets.DownloadVersionAsync(fileId, accessToken);
                }
            }
            catch
            {
                // Any failure, including network errors, is reported as
                // DataProviderUnauthorizedException.
                throw new DataProviderUnauthorizedException();
            }
        }
    }
}
