using System.Globalization;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.Http
{
    /// <Summary>
    /// Class UnauthorizedHttpMessageHandler.
    /// Implements the <see cref="BaseHttpMessageHandler" />
    /// </Summary>
    /// <seealso cref="BaseHttpMessageHandler" />
    internal class UnauthorizedHttpMessageHandler : BaseHttpMessageHandler
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnauthorizedHttpMessageHandler" /> class.
        /// </summary>
        /// <param name="networkService">The network service.</param>
        public UnauthorizedHttpMessageHandler(INetworkService networkService)
            : base(networkService)
        {
            // Wrapped first, so this handler sits closest to the network handler.
            InnerHandler = new AcceptLanguageHttpHandler(CultureInfo.CurrentUICulture.Name, CultureInfo.CurrentCulture.Name, InnerHandler);
            // Wrapped last, so it is the outermost handler of this class and runs first on each
            // request.
            InnerHandler = new UserAgentHttpHandler(InnerHandler);
        }
    }
}
