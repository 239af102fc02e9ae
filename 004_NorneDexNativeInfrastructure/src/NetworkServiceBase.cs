using System.Net;
using System.Net.Http;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Creates the platform's HTTP handlers; a proxy that the managed app configuration sets is used by all of them.
    /// </summary>
    public abstract class NetworkServiceBase : INetworkService
    {
        public abstract HttpMessageHandler CreateMessageHandler(bool allowAutoRedirect = true);

        public abstract HttpMessageHandler CreateMessageHandler(string username, string password, bool allowAutoRedirect = true);

        /// <summary>
        /// The proxy that the managed app configuration sets, or null when it sets none.
        /// </summary>
        protected IWebProxy GetManagedProxy()
        {
            var config = ServiceLocatorCore.ManagedAppConfigService;
            return config.HasProxy ? new WebProxy(config.ProxyHost, config.ProxyPort) : null;
        }
    }
}
