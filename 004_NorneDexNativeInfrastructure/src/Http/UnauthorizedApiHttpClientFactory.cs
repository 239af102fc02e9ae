using System;
using System.Net.Http;
using NorneDex.Native.Domain.Http.Uris;
using NorneDex.Native.Infrastructure.Http.Handlers;

namespace NorneDex.Native.Infrastructure.Http
{
    /// <Summary>
    /// Class UnauthorizedApiHttpClientFactory.
    /// </Summary>
    internal class UnauthorizedApiHttpClientFactory : IUnauthorizedApiHttpClientFactory
    {
        /// <summary>
        /// The API URI factory
        /// </summary>
        private readonly IApiUriFactory _apiUriFactory;

        /// <summary>
        /// The unauthorized HTTP message handler
        /// </summary>
        private readonly IUnauthorizedHttpMessageHandlerFactory _unauthorizedHttpMessageHandlerFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnauthorizedApiHttpClientFactory" /> class.
        /// </summary>
        /// <param name="apiUriFactory">The API URI factory.</param>
        /// <param name="unauthorizedHttpMessageHandlerFactory">The unauthorized HTTP message
        /// handler.</param>
        /// <exception cref="ArgumentNullException">apiUriFactory
        /// or
        /// unauthorizedHttpMessageHandlerFactory</exception>
        public UnauthorizedApiHttpClientFactory(IApiUriFactory apiUriFactory, IUnauthorizedHttpMessageHandlerFactory unauthorizedHttpMessageHandlerFactory)
        {
            // Fails at construction so that a missing dependency shows up before the first client
            // is made.
            _apiUriFactory = apiUriFactory ?? throw new ArgumentNullException(nameof(apiUriFactory));
            _unauthorizedHttpMessageHandlerFactory = unauthorizedHttpMessageHandlerFactory ?? throw new ArgumentNullException(nameof(unauthorizedHttpMessageHandlerFactory));
        }

        /// <summary>
        /// Creates this instance.
        /// </summary>
        /// <returns>HttpClient.</returns>
        public HttpClient Create()
        {
            // Creates a separate client with its own handler chain on every call.
            return new UnauthorizedApiHttpClient(_apiUriFactory, _unauthorizedHttpMessageHandlerFactory);
        }
    }
}
