using System;
using NorneDex.Native.Domain.Http.Uris;
using NorneDex.Native.Infrastructure.Http.Handlers;

namespace NorneDex.Native.Infrastructure.Http
{
    /// <Summary>
    /// Class UnauthorizedApiHttpClient.
    /// Implements the <see cref="BaseHttpClient{TBaseHttpMessageHandler}" />
    /// </Summary>
    /// <seealso cref="BaseHttpClient{TBaseHttpMessageHandler}" />
    internal class UnauthorizedApiHttpClient : BaseHttpClient<UnauthorizedHttpMessageHandler>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnauthorizedApiHttpClient" /> class.
        /// </summary>
        /// <param name="apiUriFactory">The API URI factory.</param>
        /// <param name="unauthorizedHttpMessageHandler">The unauthorized HTTP message handler factory.</param>
        public UnauthorizedApiHttpClient(IApiUriFactory apiUriFactory, IUnauthorizedHttpMessageHandlerFactory unauthorizedHttpMessageHandler)
            : base(unauthorizedHttpMessageHandler)
        {
            // The base constructor has already built the handler by the time this check runs.
            if (apiUriFactory == null)
            {
                throw new ArgumentNullException(nameof(apiUriFactory));
            }

            // The API address is read once, when the client is built.
            BaseAddress = apiUriFactory.Create();
        }
    }
}
