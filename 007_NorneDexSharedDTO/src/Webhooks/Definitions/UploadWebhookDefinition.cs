/*
 * Reuses the shared webhook fields unchanged, under a separate type used for the upload slot.
 */
namespace NorneDex.Shared.DTO.Webhooks.Definitions
{
    public class UploadWebhookDefinition : WebhookDefinition
    {
    }
}
