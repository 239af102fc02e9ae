namespace NorneDex.Native.Infrastructure.Sync
{
    /// <summary>
    /// What a sync entry still has to tell the server.
    /// </summary>
    internal enum SyncAction
    {
        None,
        Add,
        Remove,
    }
}
