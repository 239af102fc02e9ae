/*
 * Connects the app to Dropbox through OAuth. The constructor fills the endpoint and client
 * settings that the OAuthDataProvider base works with, and CreateAuthorizeUrl builds the sign-in
 * link. DownloadFileAsync fetches either a file's bytes with its revision or only the revision.
 * Dropbox API errors are turned into the app's data provider exceptions, so callers can tell an
 * expired token from a missing file.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Dropbox.Api;
using Dropbox.Api.Files;
using IdentityModel.Client;
using NorneDex.Native.Domain;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Infrastructure.DataProviders.Dropbox
{
    internal class DropboxDataProvider : OAuthDataProvider
    {
        public override string Name => "Dropbox";

        public DropboxDataProvider()
        {
            AuthorizeEndpoint = "https://www.dropbox.com/1/oauth2/authorize";
            TokenEndpoint = "https://api.dropbox.com/1/oauth2/token";
            ClientId = "YOUR_DROPBOX_APP_KEY";
            ClientSecret = "YOUR_DROPBOX_APP_SECRET";
            Scope = null;

            // The redirect is the authentication manager's default callback passed through
            // GetHttpUri, stored as its original string.
            RedirectUri = ServiceLocatorCore.AuthenticationManager.GetHttpUri(ServiceLocatorCore.AuthenticationManager.DefaultCallbackUri).OriginalString;
        }

        protected override string CreateAuthorizeUrl(string fileId)
        {
            // force_reapprove=true is added as an extra query parameter, so Dropbox asks the user
            // to approve the app again even if it was approved before.
            return new RequestUrl(AuthorizeEndpoint).CreateAuthorizeUrl(
                clientId: ClientId,
                responseType: "code",
                scope: Scope,
                redirectUri: RedirectUri,
                nonce: null,
                state: null,
                loginHint: null,
                codeChallenge: null,
                prompt: null,
                extra: new
                {
                    force_reapprove = "true",
                });
        }

        /// <summary>
        /// The stored token is handed back unchanged as the access token, so no token endpoint call
        /// is made here.
        /// </summary>
        public override Task<string> GetAccessTokenAsync(string refreshToken)
        {
            return Task.FromResult(refreshToken);
        }

        protected override async Task<DownloadResult> DownloadFileAsync(string appId, string fileId, string accessToken, bool includeData)
        {
            try
            {
                // A new client is made for each call, and both of its HTTP clients are built on
                // handlers from the network service.
                using (var client = new DropboxClient(accessToken, new DropboxClientConfig
                {
                    HttpClient = new HttpClient(ServiceLocatorCore.NetworkService.CreateMessageHandler()),
                    LongPollHttpClient = new HttpClient(ServiceLocatorCore.NetworkService.CreateMessageHandler())
                }))
                {
                    if (includeData)
                    {
                        using (var response = await client.Files.DownloadAsync(fileId))
                        {
                            var rev = response.Response.Rev;
                            var fileData = await response.GetContentAsByteArrayAsync();
                            return new DownloadResult(rev, fileData);
                        }
                    }

                    // Without data only metadata is fetched. AsFile is null when the path is not a
                    // file, which gives a result with a null revision.
                    var metadata = await client.Files.GetMetadataAsync(fileId);
                    var version = metadata.AsFile?.Rev;
                    return new DownloadResult(version);
                }
            }
            catch (global::Dropbox.Api.AuthException e) when (e.ErrorResponse.IsInvalidAccessToken)
            {
                // An invalid access token is rethrown as
                // DataProviderAuthorizationExpiredException; other auth errors pass through.
                throw new DataProviderAuthorizationExpiredException();
            }
            catch (global::Dropbox.Api.ApiException<DownloadError> e) when (e.ErrorResponse.AsPath?.Value.IsNotFound == true)
            {
                // The filter matches only DownloadError, the error type of the download call, so a
                // missing path there is reported as DataProviderUnauthorizedException.
                throw new DataProviderUnauthorizedException();
            }
        }
    }
}
