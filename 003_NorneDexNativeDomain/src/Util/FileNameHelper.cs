using System;
using System.IO;
using System.Linq;

namespace NorneDex.Shared.Util
{
    /// <summary>
    /// Names of the files the app exports.
    /// </summary>
    public static class FileNameHelper
    {
        /// <summary>
        /// The given file name, else the app's name, made safe for a file system, with the extension.
        /// </summary>
        public static string GetExportFileName(string extension, string fileName, string appName)
        {
            var name = string.IsNullOrWhiteSpace(fileName) ? appName : fileName;
            var invalid = Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();
            name = new string((name ?? string.Empty).Select(x => invalid.Contains(x) ? '_' : x).ToArray()).Trim();
            if (name.Length == 0)
            {
                name = "Export";
            }

            extension = extension.TrimStart('.');
            return name.EndsWith("." + extension, StringComparison.OrdinalIgnoreCase) ? name : name + "." + extension;
        }
    }
}
