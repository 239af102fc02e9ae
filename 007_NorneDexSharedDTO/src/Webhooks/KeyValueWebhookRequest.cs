/*
 * Webhook payload with an app id, the user and free-form field values. Files is left out of
 * Newtonsoft JSON output when null, while other null members follow the serializer settings.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Webhooks
{
    public class KeyValueWebhookRequest : WebhookRequest
    {
        public Guid AppId { get; set; }

        public WebhookRequestUser User { get; set; }

        public Dictionary<string, object> Fields { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> Files { get; set; }
    }
}
