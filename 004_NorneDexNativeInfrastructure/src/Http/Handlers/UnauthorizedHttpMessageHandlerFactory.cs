using System;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.Http.Handlers
{
    /// <Summary>
    /// Class UnauthorizedHttpMessageHandlerFactory.
    /// Implements the <see cref="UnauthorizedHttpMessageHandler" />
    /// Implements the <see cref="NorneDex.Native.Domain.IFactory{UnauthorizedHttpMessageHandler}" />
    /// </Summary>
    /// <seealso cref="UnauthorizedHttpMessageHandler" />
    /// <seealso cref="NorneDex.Native.Domain.IFactory{UnauthorizedHttpMessageHandler}" />
    internal class UnauthorizedHttpMessageHandlerFactory : IUnauthorizedHttpMessageHandlerFactory, IFactory<UnauthorizedHttpMessageHandler>
    {
        /// <summary>
        /// The network service
        /// </summary>
        private readonly INetworkService _networkService;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnauthorizedHttpMessageHandlerFactory" />
        /// class.
        /// </summary>
        /// <param name="networkService">The network service.</param>
        public UnauthorizedHttpMessageHandlerFactory(INetworkService networkService)
        {
            // Fails at construction so that a missing network service shows up before the first
            // handler is made.
            _networkService = networkService ?? throw new ArgumentNullException(nameof(networkService));
        }

        /// <summary>
        /// Creates this instance.
        /// </summary>
        /// <returns>UnauthorizedHttpMessageHandler.</returns>
        public UnauthorizedHttpMessageHandler Create()
        {
            // Creates a fresh chain on every call with the User-Agent and language handlers but no
            // credentials.
            return new UnauthorizedHttpMessageHandler(_networkService);
        }
    }
}
