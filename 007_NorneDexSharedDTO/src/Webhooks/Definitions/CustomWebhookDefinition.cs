/*
 * A webhook definition that adds its own id on top of the shared fields.
 */
namespace NorneDex.Shared.DTO.Webhooks.Definitions
{
    public class CustomWebhookDefinition : WebhookDefinition
    {
        public string Id { get; set; }
    }
}
