using System;
using System.Net.Http;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.Http
{
    /// <Summary>
    /// Class BaseHttpMessageHandler.
    /// Implements the <see cref="System.Net.Http.DelegatingHandler" />
    /// </Summary>
    /// <seealso cref="System.Net.Http.DelegatingHandler" />
    public abstract class BaseHttpMessageHandler : DelegatingHandler
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseHttpMessageHandler" /> class.
        /// </summary>
        /// <param name="networkService">The network service.</param>
        protected BaseHttpMessageHandler(INetworkService networkService)
        {
            // Checked before the base class is used, so a missing service fails here rather than
            // at the first request.
            if (networkService == null)
            {
                throw new ArgumentNullException(nameof(networkService));
            }

            // Bottom of the pipeline; derived classes stack their handlers on top of this one.
            InnerHandler = networkService.CreateMessageHandler(true);
        }
    }
}
