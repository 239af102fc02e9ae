/*
 * Base for providers that download through an OAuth authorization-code flow. DownloadFileAsync
 * loads a stored token, or runs the browser sign-in when none exists, then exchanges the returned
 * code for a refresh token and stores it. It trades that token for an access token and passes it
 * to the subclass's protected DownloadFileAsync overload. Expired grants and unauthorized errors
 * send the loop back to sign-in. Subclasses fill in the endpoint, client and redirect properties.
 */
using IdentityModel.Client;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Infrastructure.Http;
using NorneDex.Shared.DTO.Client;
using System;
using System.Threading.Tasks;

namespace NorneDex.Native.Infrastructure.DataProviders
{
    public abstract class OAuthDataProvider : Domain.DataProviders.DataProvider, Domain.DataProviders.IOAuthDataProvider
    {
        protected string AuthorizeEndpoint { get; set; }
        protected string TokenEndpoint { get; set; }
        protected string ClientId { get; set; }
        protected string ClientSecret { get; set; }
        protected string Scope { get; set; }
        protected string RedirectUri { get; set; }

        /// <summary>
        /// Sealed, so subclasses change only the protected overload and not this retry loop.
        /// </summary>
        public sealed override async Task<DownloadResult> DownloadFileAsync(string appId, string fileId, bool includeData, bool nonInteractive = false)
        {
            // Tokens are looked up by GetTokenId, which by default is the provider's type name, so
            // every file of one provider shares one token.
            string token = await ServiceLocatorCore.ProfileManager.GetAuthTokenAsync(GetTokenId(fileId));
            while (true)
            {
                if (token == null)
                {
                    // Without a user no sign-in can run, so the download is cancelled.
                    if (nonInteractive)
                        throw new OperationCanceledException();

                    var url = CreateAuthorizeUrl(fileId);
                    var result = await ServiceLocatorCore.AuthenticationManager.AuthenticateAsync(new Uri(url), new Uri(RedirectUri));
                    // The redirect address returned by the browser sign-in is parsed for its code
                    // or error parameters.
                    var authorizeResponse = new AuthorizeResponse(result.OriginalString);
                    if (authorizeResponse.IsError)
                    {
                        throw new Exception("Authentication error: " + authorizeResponse.Error);
                    }
                    token = await GetRefreshTokenAsync(authorizeResponse.Code);
                    await ServiceLocatorCore.ProfileManager.SetAuthTokenAsync(GetTokenId(fileId), token);
                }

                var errorAction = 0;
                try
                {
                    var accessToken = await GetAccessTokenAsync(token);
                    return await DownloadFileAsync(appId, fileId, accessToken, includeData);
                }
                catch (DataProviderAuthorizationExpiredException)
                {
                    // A rejected refresh token sends the loop back to a fresh sign-in. The stored
                    // token is replaced only once a new one has been obtained.
                    token = null;
                    continue;
                }
                catch (DataProviderUnauthorizedException)
                {
                    errorAction = 1;
                }

                switch (errorAction)
                {
                    case 1:
                        // The download is cancelled unless the dialog returns Option2, the second
                        // choice, SwitchAccount. In non-interactive mode it is always cancelled.
                        // Choosing SwitchAccount clears the token, so the next pass signs in
                        // again.
                        var result = nonInteractive || await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(
                            Strings.Error,
                            string.Format(Strings.DataProviderXUnauthorized, Name),
                            Strings.Cancel,
                            Strings.SwitchAccount) != MessageDialogResult.Option2;

                        if (result)
                            throw new OperationCanceledException();

                        token = null;
                        break;
                }
            }
        }

        public virtual string GetTokenId(string fileId)
        {
            // Override this to keep separate tokens per file. The default ignores fileId.
            return GetType().FullName;
        }

        protected abstract Task<DownloadResult> DownloadFileAsync(string appId, string fileId, string accessToken, bool includeData);

        protected virtual string CreateAuthorizeUrl(string fileId)
        {
            // Builds the authorize address from response type "code", the client id, the scope and
            // the redirect address.
            return new RequestUrl(AuthorizeEndpoint).CreateAuthorizeUrl(ClientId, "code", Scope, RedirectUri);
        }

        protected virtual async Task<string> GetRefreshTokenAsync(string code)
        {
            using (var httpClient = ServiceLocator.SimpleHttpClientFactory.Create())
            {
                // The client id and secret are sent in the POST body.
                var request = new AuthorizationCodeTokenRequest
                {
                    Address = TokenEndpoint,
                    ClientId = ClientId,
                    ClientSecret = ClientSecret,
                    ClientCredentialStyle = ClientCredentialStyle.PostBody,
                    RedirectUri = RedirectUri,
                    Code = code
                };
                var response = await httpClient.RequestAuthorizationCodeTokenAsync(request);
                if (response.IsError)
                {
                    throw new Exception("Authentication error: " + response.Error);
                }
                // Falls back to the access token when the server issues no refresh token.
                return response.RefreshToken ?? response.AccessToken;
            }
        }
        public virtual async Task<string> GetAccessTokenAsync(string refreshToken)
        {
            using (var httpClient = ServiceLocator.SimpleHttpClientFactory.Create())
            {
                var rr = new RefreshTokenRequest
                {
                    Address = TokenEndpoint,
                    ClientId = ClientId,
                    ClientSecret = ClientSecret,
                    ClientCredentialStyle = ClientCredentialStyle.PostBody,
                    RefreshToken = refreshToken
                };
                var response = await httpClient.RequestRefreshTokenAsync(rr);
                // An invalid_grant error becomes the exception that restarts sign-in in
                // DownloadFileAsync. Any other error aborts the download.
                if (response.IsError && response.Error == "invalid_grant")
                {
                    throw new DataProviderAuthorizationExpiredException();
                }
                if (response.IsError)
                {
                    throw new Exception("Authentication error: " + response.Error);
                }
                return response.AccessToken;
            }
        }
    }
}
