/*
 * Holds the URI factory and the authorized handler factory and passes both to each new
 * ApiHttpClient. Each client therefore gets its handler from its own Create call on the handler
 * factory and resolves its base address when it is created.
 */
namespace NorneDex.Native.Infrastructure.Http
{
    using Domain.Http.Uris;
    using Handlers;
    using System;
    using Domain.Http.Uris;

    internal class ApiHttpClientFactory : IApiHttpClientFactory
    {
        private readonly IApiUriFactory _apiUriFactory;
        private readonly IAuthorizedHttpMessageHandlerFactory _authorizedHttpMessageHandler;

        public ApiHttpClientFactory(
            IApiUriFactory apiUriFactory,
            IAuthorizedHttpMessageHandlerFactory authorizedHttpMessageHandler)
        {
            // Both dependencies are checked here, so a missing one fails when the factory is
            // built, not when the first client is requested.
            _apiUriFactory = apiUriFactory ?? throw new ArgumentNullException(nameof(apiUriFactory));
            _authorizedHttpMessageHandler = authorizedHttpMessageHandler ?? throw new ArgumentNullException(nameof(authorizedHttpMessageHandler));
        }

        /// <summary>
        /// Returns a new client on every call; nothing is reused between calls.
        /// </summary>
        public ApiHttpClient Create() => new ApiHttpClient(_apiUriFactory, _authorizedHttpMessageHandler);
    }
}
