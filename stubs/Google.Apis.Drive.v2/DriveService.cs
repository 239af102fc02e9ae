// Stands in for Google.Apis.Drive.v2's DriveService: the stand-in Google Drive is the local folder
// that the environment variable NORNEDEX_GOOGLEDRIVE_DIR names, a file id being a file name there.
// Any non-empty access token is accepted, unless NORNEDEX_GOOGLEDRIVE_TOKEN names the only valid one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Google;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Requests;
using Google.Apis.Services;

namespace Google.Apis.Drive.v2
{
    /// <summary>
    /// The served client library sets up the HTTP client from the initializer as usual; requests
    /// read the stand-in folder instead of calling it.
    /// </summary>
    public class DriveService : BaseClientService
    {
        public DriveService(Initializer initializer)
            : base(initializer)
        {
            Files = new FilesResource(this);
        }

        public FilesResource Files { get; }

        public override string Name => "drive";

        public override string BaseUri => "https://www.googleapis.com/drive/v2/";

        public override string BasePath => "drive/v2/";

        public override IList<string> Features => Array.Empty<string>();

        public static class Scope
        {
            /// <summary>
            /// Files the app has opened or created.
            /// </summary>
            public const string DriveFile = "https://www.googleapis.com/auth/drive.file";
        }

        /// <summary>
        /// Checks the access token of the initializer's credential and gives the path of the file.
        /// Throws <see cref="GoogleApiException"/> 401 for a token not accepted, 404 for a missing file.
        /// </summary>
        internal async Task<string> GetFilePathAsync(string fileId)
        {
            string accessToken = HttpClientInitializer is ITokenAccess tokenAccess
                ? await tokenAccess.GetAccessTokenForRequestAsync(null, CancellationToken.None).ConfigureAwait(false)
                : null;
            string validToken = Environment.GetEnvironmentVariable("NORNEDEX_GOOGLEDRIVE_TOKEN");
            if (string.IsNullOrEmpty(accessToken) || (!string.IsNullOrEmpty(validToken) && accessToken != validToken))
            {
                throw Error(HttpStatusCode.Unauthorized, "Invalid Credentials");
            }

            string folder = Environment.GetEnvironmentVariable("NORNEDEX_GOOGLEDRIVE_DIR");
            if (string.IsNullOrEmpty(folder))
            {
                throw new InvalidOperationException("The stand-in Google Drive needs NORNEDEX_GOOGLEDRIVE_DIR, the folder that holds its files.");
            }

            string path = Path.Combine(folder, fileId);
            if (!System.IO.File.Exists(path))
            {
                throw Error(HttpStatusCode.NotFound, "File not found: " + fileId);
            }

            return path;
        }

        private GoogleApiException Error(HttpStatusCode status, string message)
        {
            return new GoogleApiException(Name, message)
            {
                HttpStatusCode = status,
                Error = new RequestError { Code = (int)status, Message = message }
            };
        }
    }
}
