/*
 * Base for routes scoped to one resource. It stores the resource id and throws on null, though an
 * empty string is accepted. The constructor is protected, so only derived routes can build it.
 */
using NorneDex.Shared.DTO.Common;
using System;
using System.Net.Http;

namespace NorneDex.Shared.DTO.Client.Apps
{
    public abstract class ResourceRouteBase : Route
    {
        protected string ResourceId { get; }

        protected ResourceRouteBase(
            ApiClient client,
            string resourceId)
            : base(client)
        {
            ResourceId = resourceId ?? throw new ArgumentNullException(nameof(resourceId));
        }
    }
}
