using System;
using System.Collections.Generic;

namespace NorneDex.Shared.Util
{
    /// <summary>
    /// The MIME types of the files the app exports and opens.
    /// </summary>
    public static class MimeTypeUtil
    {
        private static readonly Dictionary<string, string> MimeTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            [".pdf"] = "application/pdf",
            [".xlsx"] = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
            [".xls"] = "application/vnd.ms-excel",
            [".csv"] = "text/csv",
            [".txt"] = "text/plain",
            [".zip"] = "application/zip",
            [".png"] = "image/png",
            [".jpg"] = "image/jpeg",
            [".jpeg"] = "image/jpeg",
        };

        /// <summary>
        /// The MIME type of a file extension (with its dot); unknown extensions give application/octet-stream.
        /// </summary>
        public static string GetMimeType(string extension)
        {
            return extension != null && MimeTypes.TryGetValue(extension, out var mimeType) ? mimeType : "application/octet-stream";
        }
    }
}
