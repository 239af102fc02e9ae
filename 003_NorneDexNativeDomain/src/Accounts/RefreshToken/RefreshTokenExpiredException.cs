namespace NorneDex.Native.Domain.Accounts.RefreshToken
{
    /// <summary>
    /// Thrown when the refresh token is no longer valid, so the user must sign in again.
    /// </summary>
    public class RefreshTokenExpiredException : RefreshTokenException
    {
        public RefreshTokenExpiredException(string message)
            : base(message)
        {
        }
    }
}
