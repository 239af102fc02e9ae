using System.Net.Http;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Service used to refresh and update a user's cache.
    /// </summary>
    public interface INetworkService
    {
        /// <summary>
        /// Creates a message handler with certificate validating overridden.
        /// ASSUMPTION: This underlying message handler might not allow setting Proxy and credentials on Proxy and some other option, depening on implementation.
        /// </summary>
        /// <param name="allowAutoRedirect">Whether to allow auto redirects.</param>
        /// <returns>Message handler.</returns>
        HttpMessageHandler CreateMessageHandler(bool allowAutoRedirect = true);

        /// <summary>
        /// Creates a message handler with certificate validating overridden and proxy support with credentials.
        /// ASSUMPTION: This underlying message handler might not allow setting Proxy and credentials on Proxy and some other option, depending on implementation.
        /// </summary>
        /// <param name="username">Proxy username.</param>
        /// <param name="password">Proxy password.</param>
        /// <param name="allowAutoRedirect">Whether to allow auto redirects.</param>
        /// <returns>Message handler.</returns>
        HttpMessageHandler CreateMessageHandler(string username, string password, bool allowAutoRedirect = true);
    }
}
