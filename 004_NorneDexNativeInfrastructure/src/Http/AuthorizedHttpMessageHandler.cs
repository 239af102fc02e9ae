using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.Http
{
    /// <Summary>
    /// Class AuthorizedHttpMessageHandler.
    /// Implements the <see cref="UnauthorizedHttpMessageHandler" />
    /// </Summary>
    /// <seealso cref="UnauthorizedHttpMessageHandler" />
    internal class AuthorizedHttpMessageHandler : UnauthorizedHttpMessageHandler
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthorizedHttpMessageHandler" /> class.
        /// </summary>
        /// <param name="networkService">The network service.</param>
        public AuthorizedHttpMessageHandler(INetworkService networkService)
            : base(networkService)
        {
            // Added last, so it sits outermost: credentials and retries run before the User-Agent
            // and language handlers, and each retry goes through those handlers again.
            InnerHandler = new AuthorizationHttpHandler(InnerHandler);
        }
    }
}
