/*
 * Abstract base that gives every webhook request an action and a timestamp with offset.
 */
using System;

namespace NorneDex.Shared.DTO.Webhooks
{
    public abstract class WebhookRequest
    {
        public string Action { get; set; }

        public DateTimeOffset Timestamp { get; set; }
    }
}
