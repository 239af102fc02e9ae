/*
 * Builds the property dictionaries attached to telemetry events for an app or a hub. Both public
 * methods reject null and hand off to one shared builder, which names its keys after the
 * resource's kind and can also record where the event came from.
 */
using System;
using System.Collections.Generic;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Domain.Telemetry
{
    public static class TelemetryUtil
    {
        public static Dictionary<string, object> GetAppInfo(AppPublic app, string source = null)
        {
            if (app == null)
            {
                throw new ArgumentNullException(nameof(app));
            }

            return GetResourceInfo(app, source);
        }

        public static Dictionary<string, object> GetHubInfo(HubPublic hub, string source = null)
        {
            if (hub == null)
            {
                throw new ArgumentNullException(nameof(hub));
            }

            return GetResourceInfo(hub, source);
        }

        private static Dictionary<string, object> GetResourceInfo(ResourcePublic resource, string source = null)
        {
            if (resource == null)
            {
                throw new ArgumentNullException(nameof(resource));
            }

            // An AppPublic gives keys appId and appName holding its Id and Name, and a HubPublic
            // gives hubId and hubName. Any other ResourcePublic falls back to the resource prefix.
            var prefix = resource is AppPublic ? "app" : resource is HubPublic ? "hub" : "resource";

            var result = new Dictionary<string, object>
            {
                [$"{prefix}Id"] = resource.Id,
                [$"{prefix}Name"] = resource.Name,
            };

            // Only null is skipped, so an empty string still adds a source key.
            if (source != null)
            {
                result["source"] = source;
            }

            return result;
        }
    }
}
