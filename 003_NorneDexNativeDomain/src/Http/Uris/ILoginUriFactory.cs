namespace NorneDex.Native.Domain.Http.Uris
{
    /// <summary>
    /// Gives the identity server's address as the settings make it.
    /// </summary>
    public interface ILoginUriFactory
    {
        LoginUri Create();
    }
}
