using System;

namespace NorneDex.Native.Domain.Accounts
{
    /// <summary>
    /// Basic information about the logged in user.
    /// </summary>
    public class UserLoginInfo
    {
        /// <summary>
        /// The same value as AccessToken. Use this token to communicate with NorneDex mobile API.
        /// </summary>
        [Obsolete("Use RefreshToken and AccessToken instead.")]
        public string AuthenticationToken { get; set; }

        /// <summary>
        /// True, if <see cref="AuthenticationToken"/> is bearer token and should be prefixed with Bearer.
        /// </summary>
        [Obsolete("Use RefreshToken and AccessToken instead.")]
        public bool AuthenticationTokenIsBearer { get; set; }

        /// <summary>
        /// Token used to refresh <see cref="AccessToken"/>.
        /// </summary>
        public string RefreshToken { get; set; }

        /// <summary>
        /// Access token. Use this token to communicate with NorneDex mobile API.
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// The id of the logged in user.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// E-mail of the logged in user.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// URL to the image. This can be used to download the image from other sources.
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// Indicates whether user has revoked the session and has to reconsent by re-signing in.
        /// </summary>
        public bool ReAuthenticationRequired { get; set; }
    }
}
