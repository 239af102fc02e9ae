/*
 * Graph provider for work and school accounts. It fills the OAuth settings for the Microsoft
 * identity platform organizations endpoint. It maps file ids of the form driveId/itemId to the
 * Graph drive item URLs used by the base class download.
 */
using System;
using IdentityModel.Client;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.DataProviders.Microsoft
{
    internal class MsDriveDataProvider : MsGraphBaseDataProvider
    {
        public override string Name => "Microsoft";

        public MsDriveDataProvider()
        {
            AuthorizeEndpoint = "https://login.microsoftonline.com/organizations/oauth2/v2.0/authorize";
            TokenEndpoint = "https://login.microsoftonline.com/organizations/oauth2/v2.0/token";
            ClientId = "YOUR_MICROSOFT_CLIENT_ID";
            ClientSecret = null;
            // offline_access is what makes the token response include a refresh token.
            Scope = "https://graph.microsoft.com/Files.ReadWrite.All offline_access";
            RedirectUri = ServiceLocatorCore.AuthenticationManager.DefaultCallbackUri.OriginalString;
        }

        protected override string CreateAuthorizeUrl(string fileId)
        {
            // prompt=select_account makes the sign-in page offer an account choice instead of
            // reusing the current session.
            return new RequestUrl(AuthorizeEndpoint).CreateAuthorizeUrl(
                clientId: ClientId,
                responseType: "code",
                scope: Scope,
                redirectUri: RedirectUri,
                nonce: null,
                state: null,
                loginHint: null,
                codeChallenge: null,
                prompt: "select_account");
        }

        protected override string GetDriveItemUrl(string fileId)
        {
            // The id must contain exactly one '/'. For example, abc/x y gives
            // .../drives/abc/items/x%20y, while a/b/c or an id without '/' throws
            // ArgumentException.
            var parts = fileId.Split('/');
            if (parts.Length != 2)
            {
                throw new ArgumentException("Invalid Microsoft file id", nameof(fileId));
            }

            var driveId = parts[0];
            var itemId = parts[1];

            return $"https://graph.microsoft.com/v1.0/drives/{Uri.EscapeDataString(driveId)}/items/{Uri.EscapeDataString(itemId)}";
        }
    }
}
