/*
 * Resolves file URIs by returning their Path unchanged; a null URI yields a completed task holding
 * null. IsMatch accepts "file" in any letter case.
 */
using System;
using System.Threading.Tasks;

namespace cyrolin.Droid.Helpers.FilePathFinders
{
    class FileSchemePathFinder : ISchemePathFinder
    {
        public Task<string> GetPathAsync(Android.Net.Uri uri)
        {
            return Task.FromResult(uri?.Path);
        }

        public bool IsMatch(string uriScheme)
        {
            return string.Equals(uriScheme, Uri.UriSchemeFile, StringComparison.OrdinalIgnoreCase);
        }
    }
}
