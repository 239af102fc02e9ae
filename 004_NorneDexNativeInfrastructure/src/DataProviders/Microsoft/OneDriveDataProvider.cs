/*
 * OneDrive provider for personal Microsoft accounts. It sets the OAuth settings for the
 * login.live.com endpoints. It maps ids of the form driveId!itemPart to OneDrive API item URLs,
 * which the base class uses for downloads.
 */
using System;
using IdentityModel.Client;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.DataProviders.Microsoft
{
    internal class OneDriveDataProvider : MsGraphBaseDataProvider
    {
        public override string Name => "OneDrive";

        public OneDriveDataProvider()
        {
            AuthorizeEndpoint = "https://login.live.com/oauth20_authorize.srf";
            TokenEndpoint = "https://login.live.com/oauth20_token.srf";
            ClientId = "YOUR_MICROSOFT_CLIENT_ID";
            ClientSecret = null; 
            // The scope asks for read-only access plus offline_access, so a refresh token is
            // issued.
            Scope = "onedrive.readonly offline_access";
            RedirectUri = ServiceLocatorCore.AuthenticationManager.DefaultCallbackUri.OriginalString;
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
                codeChallenge: null,
                prompt: "select_account");
        }

        protected override string GetDriveItemUrl(string fileId)
        {
            // Exactly one '!' is required. For ABC123!456 the drive id is ABC123, and the whole id
            // ABC123!456, escaped, is the item id. Ids with no '!' or several throw
            // ArgumentException.
            var parts = fileId.Split('!');
            if (parts.Length != 2)
            {
                throw new ArgumentException("Invalid OneDrive file id", nameof(fileId));
            }
            
            var driveId = parts[0];
            
            return $"https://api.onedrive.com/v1.0/drives/{Uri.EscapeDataString(driveId)}/items/{Uri.EscapeDataString(fileId)}";
        }
    }
}
