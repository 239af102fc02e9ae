/*
 * Refreshes and revokes OAuth refresh tokens. A refresh goes through a new OidcClient from the
 * factory and turns its error result into typed exceptions. A revocation posts to the login
 * server's revocation endpoint with the configured client id and secret, through a login HTTP
 * client that is disposed after the call.
 */
using System;
using System.Threading.Tasks;
using IdentityModel.Client;
using IdentityModel.OidcClient.Results;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts.RefreshToken;
using NorneDex.Native.Infrastructure.Http;

namespace NorneDex.Native.Infrastructure.Accounts.RefreshToken
{
  internal class RefreshTokenService : IRefreshTokenService
  {
    private readonly IOidcClientFactory _oidcClientFactory;
    private readonly ILoginHttpClientFactory _loginHttpClientFactory;
    private readonly ISettingsService _settingsService;
    
    public RefreshTokenService(IOidcClientFactory oidcClientFactory, ILoginHttpClientFactory loginHttpClientFactory, ISettingsService settingsService)
    {
      _oidcClientFactory = oidcClientFactory ?? throw new ArgumentNullException(nameof(oidcClientFactory));
      _loginHttpClientFactory = loginHttpClientFactory ?? throw new ArgumentNullException(nameof(loginHttpClientFactory));
      _settingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));
    }

    public async Task<(string AccessToken, string RefreshToken)> RefreshTokenAsync(string refreshToken)
    {
      if (string.IsNullOrWhiteSpace(refreshToken))
      {
        throw new RefreshTokenException($"refreshToken cannot be empty or null");
      }

      var result = await _oidcClientFactory.Create().RefreshTokenAsync(refreshToken);

      // The token endpoint returns invalid_grant for an expired or revoked refresh token, and that
      // case becomes RefreshTokenExpiredException. Any other error becomes
      // RefreshTokenFailureException carrying the error text.
      if (result.IsError)
      {
        if (result.Error == "invalid_grant")
        {
          throw new RefreshTokenExpiredException(result.Error);
        }

        throw new RefreshTokenFailureException(result.Error);
      }

      return 
      (
        AccessToken: result.AccessToken,
        RefreshToken: result.RefreshToken
      );
    }

    public async Task RevokeRefreshTokenAsync(string refreshToken) 
    {
      // A null, empty or whitespace token throws InvalidRefreshTokenException before any HTTP
      // client is created.
      if (string.IsNullOrWhiteSpace(refreshToken))
      {
        throw new InvalidRefreshTokenException(refreshToken);
      }

      using var httpClient = _loginHttpClientFactory.Create();
      
      // The revocation URL is not discovered. It is built by appending /connect/revocation
      // directly to the client's base address string.
      await httpClient.RevokeTokenAsync(new TokenRevocationRequest
      {
        Address = $"{httpClient.BaseAddress.OriginalString}/connect/revocation",
        ClientId = _settingsService.ClientId,
        ClientSecret = _settingsService.ClientSecret,
        Token = refreshToken
      });
    }
  }
}
