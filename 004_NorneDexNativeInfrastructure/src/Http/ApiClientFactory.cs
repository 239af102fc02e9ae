/*
 * Builds an ApiClient around the HTTP client returned by the injected factory. Nothing is cached,
 * so each Create call asks that factory again.
 */
namespace NorneDex.Native.Infrastructure.Http
{
    using Domain.Http;
    using System;
    using NorneDex.Shared.DTO.Client;
    using Domain.Http;

    internal class ApiClientFactory : IApiClientFactory
    {
        private readonly IApiHttpClientFactory _apiHttpClientFactory;

        public ApiClientFactory(IApiHttpClientFactory apiHttpClientFactory)
        {
            // A missing factory fails when this object is constructed rather than on the first
            // Create call.
            _apiHttpClientFactory = apiHttpClientFactory ?? throw new ArgumentNullException(nameof(apiHttpClientFactory));
        }

        public ApiClient Create() => new ApiClient(_apiHttpClientFactory.Create());
    }
}
