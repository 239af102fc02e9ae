/*
 * Builds an ApiClient over an HTTP client taken from the factory the caller passes in; the type is
 * marked Obsolete.
 */
using System;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Infrastructure.Http
{
    /// <Summary>
    /// Class UnauthorizedApiClientFactory.
    /// </Summary>
    [Obsolete("Will be removed after all customers moves to new login flow")]
    internal class UnauthorizedApiClientFactory : IUnauthorizedApiClientFactory
    {
        /// <summary>
        /// Creates this instance.
        /// </summary>
        /// <param name="unauthorizedApiHttpClientFactory">The unauthorized API HTTP client
        /// factory.</param>
        /// <returns>Domain.ApiClient.</returns>
        /// <exception cref="ArgumentNullException">unauthorizedApiHttpClientFactory</exception>
        public ApiClient Create(IUnauthorizedApiHttpClientFactory unauthorizedApiHttpClientFactory)
        {
            // The argument is checked first, so a null factory throws before any client is built.
            if (unauthorizedApiHttpClientFactory == null)
            {
                throw new ArgumentNullException(nameof(unauthorizedApiHttpClientFactory));
            }

            // Each call asks the factory for a new HTTP client, so every ApiClient gets its own.
            return new ApiClient(unauthorizedApiHttpClientFactory.Create());
        }
    }
}
