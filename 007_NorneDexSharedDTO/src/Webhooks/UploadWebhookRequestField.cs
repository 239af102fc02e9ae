/*
 * A named field whose value may be of any type.
 */
namespace NorneDex.Shared.DTO.Webhooks
{
    public class UploadWebhookRequestField
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }
}
