using System;
using NorneDex.Native.Domain.Http.Uris;
using NorneDex.Native.Infrastructure.Http.Handlers;

namespace NorneDex.Native.Infrastructure.Http
{
    /// <Summary>
    /// Class LoginHttpClientFactory.
    /// </Summary>
    internal class LoginHttpClientFactory : ILoginHttpClientFactory
    {
        /// <summary>
        /// The login URI factory
        /// </summary>
        private readonly ILoginUriFactory loginUriFactory;

        /// <summary>
        /// The unauthorized HTTP message handler
        /// </summary>
        private readonly IUnauthorizedHttpMessageHandlerFactory unauthorizedHttpMessageHandler;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoginHttpClientFactory" /> class.
        /// </summary>
        /// <param name="loginUriFactory">The login URI factory.</param>
        /// <param name="unauthorizedHttpMessageHandler">The unauthorized HTTP message handler.</param>
        /// <exception cref="ArgumentNullException">
        /// loginUriFactory
        /// or
        /// unauthorizedHttpMessageHandler
        /// </exception>
        public LoginHttpClientFactory(ILoginUriFactory loginUriFactory, IUnauthorizedHttpMessageHandlerFactory unauthorizedHttpMessageHandler)
        {
            // Both dependencies are held and reused, so every client created here targets the same
            // login address and gets its handler from the same factory.
            this.loginUriFactory = loginUriFactory ?? throw new ArgumentNullException(nameof(loginUriFactory));
            this.unauthorizedHttpMessageHandler = unauthorizedHttpMessageHandler ?? throw new ArgumentNullException(nameof(unauthorizedHttpMessageHandler));
        }

        /// <summary>
        /// Creates this instance.
        /// </summary>
        /// <returns>LoginHttpClient.</returns>
        public LoginHttpClient Create()
        {
            // Returns a new client on every call; the caller owns it and must dispose it.
            return new LoginHttpClient(loginUriFactory, unauthorizedHttpMessageHandler);
        }
    }
}
