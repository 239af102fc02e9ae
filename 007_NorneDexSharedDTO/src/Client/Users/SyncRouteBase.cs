using NorneDex.Shared.DTO;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace NorneDex.Shared.DTO.Client.Users
{
    /// <summary>
    ///     Represents a base class for sync clients.
    /// </summary>
    public class SyncRouteBase : Route
    {
        /// <summary>
        ///     Gets the route endpoint.
        /// </summary>
        public string Endpoint { get; }

        /// <summary>
        ///     Creates a new <see cref="SyncRouteBase" /> instance.
        /// </summary>
        /// <param name="client">The API client.</param>
        /// <param name="endpoint">The route endpoint.</param>
        public SyncRouteBase(ApiClient client, string endpoint) : base(client)
        {
            // The endpoint is fixed at construction and becomes the path prefix for every request
            // on this route.
            Endpoint = endpoint ?? throw new ArgumentNullException(nameof(endpoint));
        }

        /// <summary>
        ///     Gets resources from the resource list.
        /// </summary>
        /// <returns>The resources.</returns>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task<List<ResourceReference>?> GetAsync()
        {
            // Returns the whole resource list from a GET on the endpoint root.
            return Client.InvokeAsync<List<ResourceReference>>(Endpoint, HttpMethod.Get);
        }

        /// <summary>
        ///     Adds a resource to the resource list.
        /// </summary>
        /// <param name="resource">The resource to add.</param>
        /// <returns>The added reference.</returns>
        /// <exception cref="ArgumentNullException">The resource is null.</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task<ResourceReference?> AddAsync(
            ResourceReference resource
        )
        {
            if (resource == null)
            {
                throw new ArgumentNullException(nameof(resource));
            }

            return Client.InvokeAsync<ResourceReference>(Endpoint, HttpMethod.Post, resource);
        }

        /// <summary>
        ///     Removes a resource from the list.
        /// </summary>
        /// <param name="resourceId">The resource identifier.</param>
        /// <exception cref="ArgumentNullException">The resourceId is null.</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task RemoveAsync(string resourceId)
        {
            if (resourceId == null)
            {
                throw new ArgumentNullException(nameof(resourceId));
            }

            // The identifier is escaped so that slashes or reserved characters stay inside one
            // path segment. For example, "a/b" becomes "a%2Fb".
            return Client.InvokeAsync(
                $"{Endpoint}/{Uri.EscapeDataString(resourceId)}",
                HttpMethod.Delete
            );
        }
    }
}
