/*
 * The user behind a webhook call: installation id, email and its confirmation flag, an anonymized
 * IP address and the user agent.
 */
namespace NorneDex.Shared.DTO.Webhooks
{
    public class WebhookRequestUser
    {
        public string InstallationId { get; set; }

        public string Email { get; set; }

        public bool EmailIsConfirmed { get; set; }

        public string IPAddressAnonymized { get; set; }

        public string UserAgent { get; set; }
    }
}
