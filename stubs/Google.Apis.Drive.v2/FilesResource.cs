// Stands in for Google.Apis.Drive.v2's FilesResource with its get and export requests, on the
// stand-in Google Drive folder. A file's ETag is the SHA-256 of its content; a file named *.gsheet
// is a native Google Sheet, whose export gives its stored content as it is.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Google.Apis.Download;

namespace Google.Apis.Drive.v2
{
    /// <summary>
    /// Hands out get and export requests bound to the service and a file id; both kinds download
    /// through the shared DownloadAsync, while ExecuteAsync on a get request reads the same file
    /// for its metadata.
    /// </summary>
    public class FilesResource
    {
        private readonly DriveService _service;

        internal FilesResource(DriveService service)
        {
            _service = service;
        }

        public GetRequest Get(string fileId)
        {
            return new GetRequest(_service, fileId);
        }

        /// <summary>
        /// mimeType is ignored here, unlike Google Drive, which converts a native document into the
        /// requested type; the export then downloads just as Get does.
        /// </summary>
        public ExportRequest Export(string fileId, string mimeType)
        {
            return new ExportRequest(_service, fileId);
        }

        /// <summary>
        /// Copies the file into the stream. A failure is reported in the returned progress, not thrown.
        /// </summary>
        private static async Task<IDownloadProgress> DownloadAsync(DriveService service, string fileId, Stream stream)
        {
            try
            {
                byte[] content = await System.IO.File.ReadAllBytesAsync(await service.GetFilePathAsync(fileId).ConfigureAwait(false)).ConfigureAwait(false);
                await stream.WriteAsync(content).ConfigureAwait(false);
                return new DownloadProgress(DownloadStatus.Completed, content.Length, null);
            }
            catch (Exception e)
            {
                return new DownloadProgress(DownloadStatus.Failed, 0, e);
            }
        }

        public class GetRequest
        {
            private readonly DriveService _service;
            private readonly string _fileId;

            internal GetRequest(DriveService service, string fileId)
            {
                _service = service;
                _fileId = fileId;
            }

            /// <summary>
            /// Accepted as set; the stand-in folder has no shared drives.
            /// </summary>
            public bool? SupportsAllDrives { get; set; }

            public async Task<Data.File> ExecuteAsync()
            {
                string path = await _service.GetFilePathAsync(_fileId).ConfigureAwait(false);
                byte[] content = await System.IO.File.ReadAllBytesAsync(path).ConfigureAwait(false);
                string mimeType = Path.GetExtension(path).ToLowerInvariant() switch
                {
                    ".gsheet" => "application/vnd.google-apps.spreadsheet",
                    ".xlsx" => "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                    _ => "application/octet-stream"
                };
                return new Data.File("\"" + Convert.ToHexString(SHA256.HashData(content)).ToLowerInvariant() + "\"", mimeType);
            }

            public Task<IDownloadProgress> DownloadAsync(Stream stream)
            {
                return FilesResource.DownloadAsync(_service, _fileId, stream);
            }
        }

        public class ExportRequest
        {
            private readonly DriveService _service;
            private readonly string _fileId;

            internal ExportRequest(DriveService service, string fileId)
            {
                _service = service;
                _fileId = fileId;
            }

            public Task<IDownloadProgress> DownloadAsync(Stream stream)
            {
                return FilesResource.DownloadAsync(_service, _fileId, stream);
            }
        }

        private sealed class DownloadProgress : IDownloadProgress
        {
            public DownloadProgress(DownloadStatus status, long bytesDownloaded, Exception exception)
            {
                Status = status;
                BytesDownloaded = bytesDownloaded;
                Exception = exception;
            }

            public DownloadStatus Status { get; }

            public long BytesDownloaded { get; }

            public Exception Exception { get; }
        }
    }
}
