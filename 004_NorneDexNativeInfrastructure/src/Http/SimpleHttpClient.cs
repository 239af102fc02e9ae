using NorneDex.Native.Domain.Http.Uris;
using NorneDex.Native.Infrastructure.Http.Handlers;

namespace NorneDex.Native.Infrastructure.Http
{
    /// <Summary>
    /// Class SimpleHttpClient.
    /// Implements the <see cref="BaseHttpClient{TBaseHttpMessageHandler}" />
    /// </Summary>
    /// <seealso cref="BaseHttpClient{TBaseHttpMessageHandler}" />
    internal class SimpleHttpClient : BaseHttpClient<SimpleHttpMessageHandler>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleHttpClient" /> class.
        /// </summary>
        /// <param name="baseHttpMessageHandlerFactory">The simple HTTP message handler factory.</param>
        public SimpleHttpClient(ISimpleHttpMessageHandlerFactory baseHttpMessageHandlerFactory)
            : base(baseHttpMessageHandlerFactory)
        {
        }
    }
}
