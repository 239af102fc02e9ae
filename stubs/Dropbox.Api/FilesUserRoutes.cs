// Stands in for Dropbox.Api.Files: downloads and metadata of the files in the stand-in Dropbox
// folder (NORNEDEX_DROPBOX_DIR). A file's revision is the SHA-256 of its content.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace Dropbox.Api.Files
{
    public sealed class FilesUserRoutes
    {
        private readonly string _accessToken;

        internal FilesUserRoutes(string accessToken)
        {
            _accessToken = accessToken;
        }

        /// <summary>
        /// Throws <see cref="ApiException{DownloadError}"/> (path not found) for a missing file.
        /// </summary>
        public async Task<DownloadResponse> DownloadAsync(string path)
        {
            string file = Resolve(path);
            if (!File.Exists(file))
            {
                throw new ApiException<DownloadError>(new DownloadError(new DownloadError.Path(new LookupError(true))), "path/not_found/");
            }

            byte[] content = await File.ReadAllBytesAsync(file).ConfigureAwait(false);
            return new DownloadResponse(new FileMetadata(Revision(content)), content);
        }

        /// <summary>
        /// A folder gives metadata without a file part. Throws <see cref="ApiException{LookupError}"/>
        /// (not found) when neither a file nor a folder is there.
        /// </summary>
        public async Task<Metadata> GetMetadataAsync(string path)
        {
            string file = Resolve(path);
            if (Directory.Exists(file))
            {
                // A folder gives a bare Metadata here, where Dropbox gives folder metadata; either
                // way AsFile is null for it.
                return new Metadata();
            }

            if (!File.Exists(file))
            {
                throw new ApiException<LookupError>(new LookupError(true), "path/not_found/");
            }

            return new FileMetadata(Revision(await File.ReadAllBytesAsync(file).ConfigureAwait(false)));
        }

        private string Resolve(string path)
        {
            string validToken = Environment.GetEnvironmentVariable("NORNEDEX_DROPBOX_TOKEN");
            if (string.IsNullOrEmpty(_accessToken) || (!string.IsNullOrEmpty(validToken) && _accessToken != validToken))
            {
                throw new AuthException(new AuthError(true));
            }

            string folder = Environment.GetEnvironmentVariable("NORNEDEX_DROPBOX_DIR");
            if (string.IsNullOrEmpty(folder))
            {
                throw new InvalidOperationException("The stand-in Dropbox needs NORNEDEX_DROPBOX_DIR, the folder that holds its files.");
            }

            // The path is joined onto the folder as given, so a path without a leading slash is
            // accepted here, unlike Dropbox, which rejects it. Matching follows the host file
            // system's case rules, while Dropbox ignores case.
            return System.IO.Path.Combine(folder, path.TrimStart('/'));
        }

        private static string Revision(byte[] content)
        {
            return Convert.ToHexString(SHA256.HashData(content)).ToLowerInvariant();
        }
    }

    /// <summary>
    /// A downloaded file: its metadata and its content.
    /// </summary>
    public sealed class DownloadResponse : IDisposable
    {
        private readonly byte[] _content;

        internal DownloadResponse(FileMetadata response, byte[] content)
        {
            Response = response;
            _content = content;
        }

        public FileMetadata Response { get; }

        public Task<byte[]> GetContentAsByteArrayAsync()
        {
            return Task.FromResult(_content);
        }

        public void Dispose()
        {
        }
    }

    public class Metadata
    {
        internal Metadata()
        {
        }

        public FileMetadata AsFile => this as FileMetadata;
    }

    public sealed class FileMetadata : Metadata
    {
        internal FileMetadata(string rev)
        {
            Rev = rev;
        }

        public string Rev { get; }
    }

    public sealed class DownloadError
    {
        internal DownloadError(Path asPath)
        {
            AsPath = asPath;
        }

        public Path AsPath { get; }

        public sealed class Path
        {
            internal Path(LookupError value)
            {
                Value = value;
            }

            public LookupError Value { get; }
        }
    }

    public sealed class LookupError
    {
        internal LookupError(bool isNotFound)
        {
            IsNotFound = isNotFound;
        }

        public bool IsNotFound { get; }
    }
}
