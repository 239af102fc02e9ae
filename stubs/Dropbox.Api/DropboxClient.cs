// Stands in for Dropbox.Api's DropboxClient, DropboxClientConfig and its errors: the stand-in
// Dropbox account is the local folder that the environment variable NORNEDEX_DROPBOX_DIR names.
// Any non-empty access token is accepted, unless NORNEDEX_DROPBOX_TOKEN names the only valid one.
using System;
using System.Net.Http;
using Dropbox.Api.Files;

namespace Dropbox.Api
{
    public sealed class DropboxClient : IDisposable
    {
        public DropboxClient(string oauth2AccessToken, DropboxClientConfig config)
        {
            Files = new FilesUserRoutes(oauth2AccessToken);
        }

        public FilesUserRoutes Files { get; }

        /// <summary>
        /// Holds nothing to release; the configured HTTP clients stay the caller's.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Accepted as set; the stand-in reads files, so it sends no HTTP requests.
    /// </summary>
    public sealed class DropboxClientConfig
    {
        public HttpClient HttpClient { get; set; }

        public HttpClient LongPollHttpClient { get; set; }
    }

    /// <summary>
    /// Thrown when the access token is not accepted.
    /// </summary>
    public sealed class AuthException : Exception
    {
        internal AuthException(AuthError errorResponse)
            : base("invalid_access_token")
        {
            ErrorResponse = errorResponse;
        }

        public AuthError ErrorResponse { get; }
    }

    public sealed class AuthError
    {
        internal AuthError(bool isInvalidAccessToken)
        {
            IsInvalidAccessToken = isInvalidAccessToken;
        }

        public bool IsInvalidAccessToken { get; }
    }

    /// <summary>
    /// Thrown when a route fails with an error of its own, such as a path not found.
    /// </summary>
    public sealed class ApiException<TError> : Exception
    {
        internal ApiException(TError errorResponse, string message)
            : base(message)
        {
            ErrorResponse = errorResponse;
        }

        public TError ErrorResponse { get; }
    }
}
