/*
 * Fields of an OAuth 2.0 token request in their snake_case wire names, covering both
 * authorization-code and refresh-token grants.
 */
namespace NorneDex.Api.DynamicSheets.Controllers
{
   public class DynamicSheetsOAuthTokenRequest
    {
        public string grant_type { get; set; }

        public string code { get; set; }

        public string refresh_token { get; set; }

        public string client_id { get; set; }

        public string client_secret { get; set; }
    }
}
