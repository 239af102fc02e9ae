/*
 * Holds the download URI returned for an app package.
 */
using System;

namespace NorneDex.Shared.DTO
{
    public class AppPackageResponse
    {
        public Uri DownloadUrl { get; set; }
    }
}
