namespace NorneDex.Native.Infrastructure.Http
{
    /// <summary>
    /// Creates HTTP clients for the identity server.
    /// </summary>
    internal interface ILoginHttpClientFactory
    {
        LoginHttpClient Create();
    }
}
