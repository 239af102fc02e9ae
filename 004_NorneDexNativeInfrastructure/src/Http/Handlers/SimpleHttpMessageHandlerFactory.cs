using System;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.Http.Handlers
{
    /// <Summary>
    /// Class SimpleHttpMessageHandlerFactory.
    /// Implements the <see cref="SimpleHttpMessageHandler" />
    /// Implements the <see cref="NorneDex.Native.Domain.IFactory{SimpleHttpMessageHandler}" />
    /// </Summary>
    /// <seealso cref="SimpleHttpMessageHandler" />
    /// <seealso cref="NorneDex.Native.Domain.IFactory{SimpleHttpMessageHandler}" />
    internal class SimpleHttpMessageHandlerFactory : ISimpleHttpMessageHandlerFactory, IFactory<SimpleHttpMessageHandler>
    {
        /// <summary>
        /// The network service
        /// </summary>
        private readonly INetworkService _networkService;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleHttpMessageHandlerFactory" /> class.
        /// </summary>
        /// <param name="networkService">The network service.</param>
        /// <exception cref="ArgumentNullException">networkService</exception>
        public SimpleHttpMessageHandlerFactory(INetworkService networkService)
        {
            // Fails at construction so that a missing network service shows up before the first
            // handler is made.
            _networkService = networkService ?? throw new ArgumentNullException(nameof(networkService));
        }

        /// <summary>
        /// Creates this instance.
        /// </summary>
        /// <returns>SimpleHttpMessageHandler.</returns>
        public SimpleHttpMessageHandler Create()
        {
            // This handler adds no headers of its own; it only wraps the network handler.
            return new SimpleHttpMessageHandler(_networkService);
        }
    }
}
