/*
 * Holds a single upload webhook and a list of custom webhooks.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Webhooks.Definitions
{
    public class WebhooksDefinition
    {
        public UploadWebhookDefinition Upload { get; set; }

        public List<CustomWebhookDefinition> Custom { get; set; }
    }
}
