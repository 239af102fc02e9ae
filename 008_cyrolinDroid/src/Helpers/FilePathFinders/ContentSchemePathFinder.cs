/*
 * Resolves a content URI to a local path by copying its data into a temporary file named after its
 * display name, then returning the copy's path. GetPathAsync stores the URI in a field that
 * FromTempFile reads afterwards.
 */
using System;
using System.IO;
using System.Threading.Tasks;

using Android.App;
using Android.Provider;

using NorneDex.Native.Domain.FileSystem;

namespace cyrolin.Droid.Helpers.FilePathFinders
{
    class ContentSchemePathFinder : ISchemePathFinder
    {
        private Android.Net.Uri _uri;

        public Task<string> GetPathAsync(Android.Net.Uri uri)
        {
            _uri = uri ?? throw new ArgumentNullException(nameof(uri));
            return FromTempFile();
        }

        async Task<string> FromTempFile()
        {
            // GetFileName keeps only the last path segment. The check below then rejects blank,
            // current-directory and parent-directory names by throwing NullReferenceException.
            var filename = Path.GetFileName(_uri.GetDataByColumn(MediaStore.MediaColumns.DisplayName));
            if (string.IsNullOrWhiteSpace(filename) || filename == "." || filename == "..")
            {
                throw new NullReferenceException("Filename is not determined.");
            }

            var filesManager = new TemporaryFilesManager();
            var file = await filesManager.CreateFileAsync(filename);

            var inputStream = Application.Context.ContentResolver.OpenInputStream(_uri);
            // The input stream is disposed once all of its content has been written. The returned
            // path names the temporary copy, not the source.
            using (inputStream)
            {
                await file.WriteAllStreamAsync(inputStream);
                return file.Path;
            }
        }

        public bool IsMatch(string uriScheme)
        {
            return string.Equals(uriScheme, AndroidUriSchemes.Content, StringComparison.OrdinalIgnoreCase);
        }
    }
}
