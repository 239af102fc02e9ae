/*
 * Reads the current user's terms-of-use consents through GET requests, either as the full list or
 * as the consent for one app.
 */
using NorneDex.Shared.DTO.Users.TermsOfUse;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace NorneDex.Shared.DTO.Client.Users
{
    public class UserTouRoute : Route
    {
        public UserTouRoute(ApiClient client) : base(client)
        {
        }

        public Task<List<TermsOfUseConsent>?> GetConsentsAsync()
        {
            return Client.InvokeAsync<List<TermsOfUseConsent>>(
                "user/termsOfUse/consents",
                HttpMethod.Get
            );
        }

        public Task<TermsOfUseConsent?> GetConsentAsync(string appId)
        {
            if (appId == null)
            {
                throw new ArgumentNullException(nameof(appId));
            }

            // The app id is escaped so that a slash or space stays inside one path segment. A null
            // id throws before any request is made.
            return Client.InvokeAsync<TermsOfUseConsent>(
                "user/termsOfUse/consents/" + Uri.EscapeDataString(appId),
                HttpMethod.Get
            );
        }
    }
}
