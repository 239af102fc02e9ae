/*
 * Returns an error text and a set of field values keyed by name.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Webhooks
{
    public class UploadWebhookResponse
    {
        public string Error { get; set; }

        public Dictionary<string, object> FieldValues { get; set; }
    }
}
