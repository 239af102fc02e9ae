namespace NorneDex.Native.Infrastructure.Http
{
    /// <summary>
    /// Creates HTTP clients that add nothing to the requests.
    /// </summary>
    internal interface ISimpleHttpClientFactory
    {
        SimpleHttpClient Create();
    }
}
