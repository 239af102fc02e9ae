/*
 * Base for route groups: it stores the ApiClient that subclasses send requests through and rejects
 * a null one.
 */
namespace NorneDex.Shared.DTO.Client
{
    using System;

    /// <summary>
    /// Base class for routes
    /// </summary>
    public abstract class Route
    {
        protected ApiClient Client { get; }

        protected Route(ApiClient client)
        {
            this.Client = client ?? throw new ArgumentNullException(nameof(client));
        }
    }
}
