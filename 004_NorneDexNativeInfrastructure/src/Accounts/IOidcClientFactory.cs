using IdentityModel.OidcClient;

namespace NorneDex.Native.Infrastructure.Accounts
{
    /// <summary>
    /// Creates OpenID Connect clients for the identity server.
    /// </summary>
    internal interface IOidcClientFactory
    {
        OidcClient Create();
    }
}
