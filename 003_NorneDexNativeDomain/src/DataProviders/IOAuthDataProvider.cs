using System.Threading.Tasks;

namespace NorneDex.Native.Domain.DataProviders
{
    /// <summary>
    /// A data provider that signs in to its service with OAuth.
    /// </summary>
    public interface IOAuthDataProvider : IDataProvider
    {
        string GetTokenId(string fileId);

        Task<string> GetAccessTokenAsync(string refreshToken);
    }
}
