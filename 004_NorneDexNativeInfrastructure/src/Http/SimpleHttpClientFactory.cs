using System;
using NorneDex.Native.Domain.Http.Uris;
using NorneDex.Native.Infrastructure.Http.Handlers;

namespace NorneDex.Native.Infrastructure.Http
{
    /// <Summary>
    /// Class SimpleHttpClientFactory.
    /// </Summary>
    internal class SimpleHttpClientFactory : ISimpleHttpClientFactory
    {
        /// <summary>
        /// The simple HTTP message handler factory
        /// </summary>
        private readonly ISimpleHttpMessageHandlerFactory _simpleHttpMessagePureFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleHttpClientFactory" /> class.
        /// </summary>
        /// <param name="simpleHttpMessagePureFactory">The simple HTTP message handler factory.</param>
        /// <exception cref="ArgumentNullException">simpleHttpMessagePureFactory</exception>
        public SimpleHttpClientFactory(ISimpleHttpMessageHandlerFactory simpleHttpMessagePureFactory)
        {
            // The handler factory is held and reused, so every client created here gets its
            // handler from the same source.
            _simpleHttpMessagePureFactory = simpleHttpMessagePureFactory ?? throw new ArgumentNullException(nameof(simpleHttpMessagePureFactory));
        }

        /// <summary>
        /// Creates this instance.
        /// </summary>
        /// <returns>SimpleHttpClient.</returns>
        public SimpleHttpClient Create()
        {
            // Returns a new client on every call, with no base address set.
            return new SimpleHttpClient(_simpleHttpMessagePureFactory);
        }
    }
}
