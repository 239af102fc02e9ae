namespace NorneDex.Native.Domain.AppResource
{
    /// <summary>
    /// The states the app passes through.
    /// </summary>
    public enum ApplicationState
    {
        New,
        AppSplash,
        ItIsForeground,
        ItIsBackground,
    }
}
