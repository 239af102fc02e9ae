namespace NorneDex.Native.Domain.Http.Uris
{
    /// <summary>
    /// Gives the API's address as the settings make it.
    /// </summary>
    public interface IApiUriFactory
    {
        ApiUri Create();
    }
}
