using System.Net.Http;

namespace NorneDex.Native.Infrastructure.Http
{
    /// <summary>
    /// Creates HTTP clients for the API that send no token.
    /// </summary>
    internal interface IUnauthorizedApiHttpClientFactory
    {
        HttpClient Create();
    }
}
