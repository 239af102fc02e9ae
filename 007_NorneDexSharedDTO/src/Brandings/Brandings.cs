using Newtonsoft.Json;
using System;

namespace NorneDex.Shared.DTO.Brandings
{
    /// <summary>
    /// Branding packages per mobile platform.
    /// </summary>
    public class Brandings
    {
        /// <summary>
        /// App zips URLs for the iOS and Android platform.
        /// </summary>
        public BrandingsZips Zips { get; set; }
    }

    /// <summary>
    /// One zip entry per platform; either may be null when no package exists.
    /// </summary>
    public class BrandingsZips
    {
        /// <summary>
        /// The URL to the iOS zip.
        /// </summary>
        public BrandingZipInfo iOS { get; set; }

        /// <summary>
        /// The URL to the Android zip.
        /// </summary>
        public BrandingZipInfo Android { get; set; }
    }

    /// <summary>
    /// Creation and update times plus the download address of one platform zip.
    /// </summary>
    public class BrandingZipInfo
    {
        /// <summary>
        /// Timestamp when the zip was created
        /// </summary>
        public DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// Timestamp when the zip was updated
        /// </summary>
        public DateTimeOffset? UpdatedAt { get; set; }

        /// <summary>
        /// Download URL for the zip. This URL needs to be called with a GET request to start the download.
        /// This URL can only be accessed by authenticated platform users. External users must always use token barers (e.g. Zumo tokens, Dynamic Sheets tokens, Authentication tokens).
        /// </summary>
        public string Url { get; set; }
    }
}
