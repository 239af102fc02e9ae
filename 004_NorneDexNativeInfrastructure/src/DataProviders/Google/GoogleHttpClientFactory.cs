/*
 * Makes the Drive client send its requests through the handler created by the app's network
 * service rather than the library's default handler.
 */
using System.Net.Http;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.DataProviders.Google
{
    internal class GoogleHttpClientFactory : global::Google.Apis.Http.HttpClientFactory
    {
        protected override HttpMessageHandler CreateHandler(global::Google.Apis.Http.CreateHttpClientArgs args)
        {
            return ServiceLocatorCore.NetworkService.CreateMessageHandler(false);
        }
    }
}
