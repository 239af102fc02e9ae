/*
 * Triggers one custom webhook of an app by posting a set of data values. It returns the data
 * values the service sends back.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using NorneDex.Shared.DTO.Apps;

namespace NorneDex.Shared.DTO.Client.Apps
{
    /// <summary>
    /// Auth policies:
    /// - App
    /// </summary>
    public class WebhooksRoute : AppRouteBase
    {
        public WebhooksRoute(ApiClient client, string appId) : base(client, appId) { }

        public Task<AppDataValues> InvokeCustomAsync(string webhookId, AppDataValues values)
        {
            if (webhookId == null) throw new ArgumentNullException(nameof(webhookId));
            if (values == null) throw new ArgumentNullException(nameof(values));

            // Both ids are escaped, so each stays a single path segment even if it contains a
            // slash.
            var relativePath = $"apps/{Uri.EscapeDataString(AppId)}/webhooks/custom/{Uri.EscapeDataString(webhookId)}";

            return Client.InvokeAsync<AppDataValues>(relativePath, HttpMethod.Post, values);
        }
    }
}
