using System;

namespace NorneDex.Native.Domain.Accounts.RefreshToken
{
    /// <summary>
    /// Thrown when no new tokens can be had for a refresh token.
    /// </summary>
    public class RefreshTokenException : Exception
    {
        public RefreshTokenException(string message)
            : base(message)
        {
        }
    }
}
