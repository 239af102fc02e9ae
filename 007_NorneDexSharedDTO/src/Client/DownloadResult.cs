namespace NorneDex.Shared.DTO.Client
{
    /// <summary>
    /// Represents the result of a file download.
    /// </summary>
    public class DownloadResult
    {
        /// <summary>
        /// The version of the downloaded file.
        /// </summary>
        public string Version { get; }

        /// <summary>
        /// The file content.
        /// </summary>
        public byte[] Data { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadResult"/> class.
        /// </summary>
        /// <param name="version">The version of the downloaded file.</param>
        /// <param name="data">The file content.</param>
        public DownloadResult (string version, byte[] data)
        {
            // Either value may be null; no checks are made.
            Version = version;
            Data = data;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadResult"/> class with a version and no content.
        /// </summary>
        /// <param name="version">The version of the downloaded file.</param>
        public DownloadResult (string version) : this(version, null)
        {
        }
    }
}
