using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Domain.Http
{
    /// <summary>
    /// Creates API clients that send the signed-in user's token.
    /// </summary>
    public interface IApiClientFactory
    {
        ApiClient Create();
    }
}
