using System.Threading.Tasks;

namespace NorneDex.Native.Domain.Accounts.RefreshToken
{
    /// <summary>
    /// Trades a refresh token for new tokens, and revokes it.
    /// </summary>
    public interface IRefreshTokenService
    {
        Task<(string AccessToken, string RefreshToken)> RefreshTokenAsync(string refreshToken);

        Task RevokeRefreshTokenAsync(string refreshToken);
    }
}
