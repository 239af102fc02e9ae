/*
 * Reads files from Google Drive with an OAuth access token. Each call first loads the file's
 * metadata, whose ETag serves as the revision. When data is wanted, it then downloads the content,
 * exporting native Google spreadsheets to xlsx because they have no binary content of their own. A
 * 404 from the API is reported as an unauthorized file.
 */
using System.IO;
using System.Threading.Tasks;
using Google;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Drive.v2;
using Google.Apis.Services;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Infrastructure.DataProviders.Google
{
    internal class GoogleDriveDataProvider : OAuthDataProvider
    {
        public override string Name => "Google Drive";

        public GoogleDriveDataProvider()
        {
            AuthorizeEndpoint = "https://accounts.google.com/o/oauth2/auth";
            TokenEndpoint = "https://accounts.google.com/o/oauth2/token";
            ClientId = "YOUR_GOOGLE_CLIENT_ID.apps.googleusercontent.com";
            ClientSecret = "YOUR_GOOGLE_CLIENT_SECRET";
            // drive.file limits access to files the user opened or created with this app.
            Scope = DriveService.Scope.DriveFile;
            // The client id reversed, in the form a URI scheme takes (lower case, no '_').
            RedirectUri = "com.googleusercontent.apps.your-google-client-id:oauth";
        }

        protected override async Task<DownloadResult> DownloadFileAsync(string appId, string fileId, string accessToken, bool includeData)
        {
            try
            {
                using (var service = new DriveService(new BaseClientService.Initializer
                {
                    HttpClientFactory = new GoogleHttpClientFactory(),
                    HttpClientInitializer = GoogleCredential.FromAccessToken(accessToken),
                }))
                {
                    var getRequest = service.Files.Get(fileId);
                    // This flag is needed for files that live on shared drives; without it such
                    // files are not found.
                    getRequest.SupportsAllDrives = true;
                    var fileResource = await getRequest.ExecuteAsync();

                    if (!includeData)
                    {
                        return new DownloadResult(fileResource.ETag);
                    }

                    using (var stream = new MemoryStream())
                    {
                        // Native Google Sheets must be exported. Any other type is downloaded as
                        // stored, reusing the metadata request.
                        var response = fileResource.MimeType == "application/vnd.google-apps.spreadsheet" 
                            ? await service.Files.Export(fileId, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet").DownloadAsync(stream) 
                            : await getRequest.DownloadAsync(stream);

                        // DownloadAsync reports failure in its progress result instead of
                        // throwing, so the exception is rethrown here to reach the catch below or
                        // the caller.
                        if (response.Exception != null)
                        {
                            throw response.Exception;
                        }

                        return new DownloadResult(fileResource.ETag, stream.ToArray());
                    }
                }
            }
            catch (GoogleApiException e) when (e.Error.Code == 404)
            {
                // Only 404 is translated; other Google API errors propagate.
                throw new DataProviderUnauthorizedException();
            }
        }
    }
}
