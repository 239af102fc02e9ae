using System;
using NorneDex.Native.Domain.Http.Uris;
using NorneDex.Native.Infrastructure.Http.Handlers;

namespace NorneDex.Native.Infrastructure.Http
{
    /// <summary>
    /// Class LoginHttpClient.
    /// Implements the <see cref="BaseHttpClient{TBaseHttpMessageHandler}" />
    /// </summary>
    /// <seealso cref="BaseHttpClient{TBaseHttpMessageHandler}" />
    internal class LoginHttpClient : BaseHttpClient<UnauthorizedHttpMessageHandler>
    {
            /// <summary>
            /// Initializes a new instance of the <see cref="LoginHttpClient" /> class.
            /// </summary>
            /// <param name="loginUriFactory">The login URI factory.</param>
            /// <param name="unauthorizedHttpMessageHandler">The unauthorized HTTP message handler.</param>
            /// <exception cref="ArgumentNullException">loginUriFactory</exception>
        public LoginHttpClient(ILoginUriFactory loginUriFactory, IUnauthorizedHttpMessageHandlerFactory unauthorizedHttpMessageHandler)
            : base(unauthorizedHttpMessageHandler)
        {
            // The base constructor runs first, so the handler is already built when this check
            // throws.
            if (loginUriFactory == null)
            {
                throw new ArgumentNullException(nameof(loginUriFactory));
            }
                // Every relative request from this client resolves against the login address.
                BaseAddress = loginUriFactory.Create();
        }
    }
}
