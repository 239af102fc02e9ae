/*
 * Upload webhook payload in which fields and files are dictionaries keyed by name, holding named
 * values and URL-plus-file-name entries. Files is left out of Newtonsoft JSON when null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Webhooks
{
    public class UploadWebhookRequest : WebhookRequest
    {
        public Guid AppId { get; set; }

        public WebhookRequestUser User { get; set; }

        public Dictionary<string, UploadWebhookRequestField> Fields { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, UploadWebhookRequestFile> Files { get; set; }
    }
}
