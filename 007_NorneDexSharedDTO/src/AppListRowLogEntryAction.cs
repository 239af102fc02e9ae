namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// The change a list row log entry records.
    /// </summary>
    public enum AppListRowLogEntryAction
    {
        Added,
        Changed,
        Deleted,
    }
}
