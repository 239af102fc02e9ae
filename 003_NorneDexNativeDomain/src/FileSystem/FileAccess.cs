namespace NorneDex.Native.Domain.FileSystem
{
    /// <summary>
    /// How a file is opened.
    /// </summary>
    public enum FileAccess
    {
        Read,
        ReadAndWrite,
    }
}
