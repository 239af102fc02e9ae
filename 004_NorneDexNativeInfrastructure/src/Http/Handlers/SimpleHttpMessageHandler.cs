using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.Http.Handlers
{
    /// <Summary>
    /// Class SimpleHttpMessageHandler.
    /// Implements the <see cref="BaseHttpMessageHandler" />
    /// </Summary>
    /// <seealso cref="BaseHttpMessageHandler" />
    internal class SimpleHttpMessageHandler : BaseHttpMessageHandler
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleHttpMessageHandler" /> class.
        /// </summary>
        /// <param name="networkService">The network service.</param>
        public SimpleHttpMessageHandler(INetworkService networkService)
            : base(networkService)
        {
        }
    }
}
