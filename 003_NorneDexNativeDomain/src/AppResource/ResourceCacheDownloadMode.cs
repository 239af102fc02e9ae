namespace NorneDex.Native.Domain.AppResource
{
    /// <summary>
    /// Which resources a download of the resource cache fetches.
    /// </summary>
    public enum ResourceCacheDownloadMode
    {
        DownloadAll,
        DownloadMissing,
    }
}
