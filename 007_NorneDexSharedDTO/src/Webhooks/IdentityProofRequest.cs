/*
 * Sends a web service name together with a token string.
 */
namespace NorneDex.Shared.DTO.Webhooks
{
    public class IdentityProofRequest
    {
        public string WebService { get; set; }

        public string Token { get; set; }
    }
}
