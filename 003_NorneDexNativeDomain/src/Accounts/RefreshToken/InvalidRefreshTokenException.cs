using System;

namespace NorneDex.Native.Domain.Accounts.RefreshToken
{
    /// <summary>
    /// Thrown when the refresh token used to refresh access token is invalid.
    /// </summary>
    public class InvalidRefreshTokenException : Exception
    {
        /// <summary>
        /// Invalid refresh token.
        /// </summary>
        public string RefreshToken { get; }

        /// <summary>
        /// Instantiates new instance with invalid refresh token value.
        /// </summary>
        /// <param name="refreshToken">The provided invalid refresh token.</param>
        public InvalidRefreshTokenException(string refreshToken)
        {
            // Keeps the rejected token so handlers can tell which token failed, for example one
            // replaced by InvalidateRefreshToken.
            RefreshToken = refreshToken;
        }
    }
}
