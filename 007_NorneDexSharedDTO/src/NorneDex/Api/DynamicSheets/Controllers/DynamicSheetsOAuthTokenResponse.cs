/*
 * OAuth 2.0 token response fields in wire names; error is set on failure, and expires_in is
 * nullable because the field may be absent.
 */
using Newtonsoft.Json;

namespace NorneDex.Api.DynamicSheets.Controllers
{
    public class DynamicSheetsOAuthTokenResponse
    {
        public string error { get; set; }

        public string token_type { get; set; }

        public string access_token { get; set; }

        public string refresh_token { get; set; }

        public int? expires_in { get; set; }

        public string scope { get; set; }
    }
}
