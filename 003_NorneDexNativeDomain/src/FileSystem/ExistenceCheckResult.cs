namespace NorneDex.Native.Domain.FileSystem
{
    /// <summary>
    /// What stands under a name in a folder.
    /// </summary>
    public enum ExistenceCheckResult
    {
        NotFound,
        FileExists,
        FolderExists,
    }
}
