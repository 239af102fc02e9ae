using System;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// A temporary data set.
    /// </summary>
    public class TemporaryFile
    {
        /// <summary>
        /// Temporary data set.
        /// </summary>
        public byte[] Data { get; set; }

        /// <summary>
        /// Temporary data set URL.
        /// </summary>
        public Uri DataUrl { get; set; }

        /// <summary>
        /// Filename extension of the data URL.
        /// </summary>
        public string Extension { get; set; }
    }
}
