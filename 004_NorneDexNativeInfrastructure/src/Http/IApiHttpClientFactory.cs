namespace NorneDex.Native.Infrastructure.Http
{
    /// <summary>
    /// Creates HTTP clients for the API that send the signed-in user's token.
    /// </summary>
    internal interface IApiHttpClientFactory
    {
        ApiHttpClient Create();
    }
}
