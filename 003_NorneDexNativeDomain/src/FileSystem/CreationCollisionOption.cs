namespace NorneDex.Native.Domain.FileSystem
{
    /// <summary>
    /// What happens when a file is created under a name that is taken.
    /// </summary>
    public enum CreationCollisionOption
    {
        GenerateUniqueName,
        ReplaceExisting,
        FailIfExists,
        OpenIfExists,
    }
}
