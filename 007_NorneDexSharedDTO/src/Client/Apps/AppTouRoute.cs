/*
 * Sends terms-of-use consent calls for one app through the shared client; both methods target the
 * same path and differ only in HTTP method and body.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using NorneDex.Shared.DTO.Users.TermsOfUse;

namespace NorneDex.Shared.DTO.Client.Apps
{
    public class AppTouRoute : AppRouteBase
    {
        public AppTouRoute(ApiClient client, string appId) : base(client, appId) { }

        public Task<TermsOfUseConsent> PostConsentAsync(string termsOfUseUrl)
        {
            // The app id is escaped so a value like "a/b" stays one path segment, sent as "a%2Fb".
            return Client.InvokeAsync<TermsOfUseConsent>($"apps/{Uri.EscapeDataString(AppId)}/termsOfUse/consents", HttpMethod.Post, new TermsOfUseConsentRequest { Url = termsOfUseUrl });
        }

        public Task<List<TermsOfUseConsentAdmin>> GetAdminConsentsAsync()
        {
            return Client.InvokeAsync<List<TermsOfUseConsentAdmin>>($"apps/{Uri.EscapeDataString(AppId)}/termsOfUse/consents", HttpMethod.Get);
        }
    }
}
