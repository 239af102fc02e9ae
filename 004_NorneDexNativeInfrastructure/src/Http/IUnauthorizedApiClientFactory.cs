using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Infrastructure.Http
{
    /// <summary>
    /// Creates API clients that send no token.
    /// </summary>
    internal interface IUnauthorizedApiClientFactory
    {
        ApiClient Create(IUnauthorizedApiHttpClientFactory unauthorizedApiHttpClientFactory);
    }
}
