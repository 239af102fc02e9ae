using System;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.Http.Handlers
{
    /// <Summary>
    /// Class AuthorizedHttpMessageHandlerFactory.
    /// Implements the <see cref="AuthorizedHttpMessageHandler" />
    /// Implements the <see cref="NorneDex.Native.Domain.IFactory{AuthorizedHttpMessageHandler}" />
    /// </Summary>
    /// <seealso cref="AuthorizedHttpMessageHandler" />
    /// <seealso cref="NorneDex.Native.Domain.IFactory{AuthorizedHttpMessageHandler}" />
    internal class AuthorizedHttpMessageHandlerFactory : IAuthorizedHttpMessageHandlerFactory, IFactory<AuthorizedHttpMessageHandler>
    {
        /// <summary>
        /// The network service
        /// </summary>
        private readonly INetworkService _networkService;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthorizedHttpMessageHandlerFactory" /> class.
        /// </summary>
        /// <param name="networkService">The network service.</param>
        /// <exception cref="ArgumentNullException">networkService</exception>
        public AuthorizedHttpMessageHandlerFactory(INetworkService networkService)
        {
            // Fails at construction so that a missing network service shows up before the first
            // handler is made.
            _networkService = networkService ?? throw new ArgumentNullException(nameof(networkService));
        }

        /// <summary>
        /// Creates this instance.
        /// </summary>
        /// <returns>AuthorizedHttpMessageHandler.</returns>
        public AuthorizedHttpMessageHandler Create()
        {
            // Creates a fresh handler chain on every call, including the retrying authorization
            // handler.
            return new AuthorizedHttpMessageHandler(_networkService);
        }
    }
}
