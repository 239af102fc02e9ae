/*
 * HttpClient whose message handler comes from the authorized handler factory through the base
 * class. Its BaseAddress is set once, at construction, from the API URI factory.
 */
namespace NorneDex.Native.Infrastructure.Http
{
    using System;
    using Domain.Http.Uris;
    using Handlers;
    using Domain.Http.Uris;

    internal class ApiHttpClient : BaseHttpClient<AuthorizedHttpMessageHandler>
    {
        public ApiHttpClient(IApiUriFactory apiUriFactory, IAuthorizedHttpMessageHandlerFactory authorizedHttpMessageHandler)
            : base(authorizedHttpMessageHandler)
        {
            // The base constructor has already built the handler by the time this check runs. A
            // null URI factory still throws ArgumentNullException before BaseAddress is touched.
            if (apiUriFactory == null)
            {
                throw new ArgumentNullException(nameof(apiUriFactory));
            }

            BaseAddress = apiUriFactory.Create();
        }
    }
}
