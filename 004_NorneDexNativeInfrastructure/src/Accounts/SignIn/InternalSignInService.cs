/*
 * Signs in with email and password using the OAuth password grant against the login server. It
 * fetches the discovery document with the shared discovery policy, then requests tokens at the
 * discovered token endpoint with the configured client credentials. Next it calls the user-info
 * endpoint with the new access token to read the subject, email and picture claims. Each step's
 * error result becomes a LoginException or a subtype, and one login HTTP client serves all three
 * requests and is disposed at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IdentityModel.Client;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Infrastructure.Http;
using NorneDex.Native.Infrastructure.Http.Handlers;
using NorneDex.Shared.DTO.Util;

namespace NorneDex.Native.Infrastructure.Accounts.SignIn
{
  internal class InternalSignInService : IInternalSignInService
  {
    private readonly ILoginHttpClientFactory _loginHttpClientFactory;
    private readonly IDiscoveryPolicyFactory _discoveryPolicyFactory;
    private readonly ISettingsService _settingsService;

    /// <summary>
    /// Maps the API error codes that can appear in the error_code JSON field of an invalid_grant
    /// token response to specific login exceptions.
    /// </summary>
    private readonly Dictionary<string, LoginException> _apiErrorCodeWithException = new()
    {
      [ApiErrorCodes.AccountIsLocked.ErrorCode] = new LoginAccountIsLockedException(),
      [ApiErrorCodes.RestrictNorneDexIdentityProvider.ErrorCode] = new LoginInvalidIdentityProviderException()
    };
    
    public InternalSignInService(ILoginHttpClientFactory loginHttpClientFactory, IDiscoveryPolicyFactory discoveryPolicyFactory, ISettingsService settingsService)
    {
      _loginHttpClientFactory = loginHttpClientFactory;
      _discoveryPolicyFactory = discoveryPolicyFactory;
      _settingsService = settingsService;
    }

    public async Task<UserLoginInfo> SignInAsync(SignInRequest signInRequest)
    {
      if (signInRequest == null)
      {
        throw new ArgumentNullException(nameof(signInRequest));
      }

      using var httpClient = _loginHttpClientFactory.Create();

      var disco = await httpClient.GetDiscoveryDocumentAsync(new DiscoveryDocumentRequest
      {
        Address = httpClient.BaseAddress.OriginalString,
        Policy = _discoveryPolicyFactory.Create()
      });
      
      if (disco.IsError)
      {
        throw new LoginException($"Login error: {disco.Error}");
      }

      var tokenClient = new TokenClient(httpClient, new TokenClientOptions
      {
        Address = disco.TokenEndpoint,
        ClientId = _settingsService.ClientId,
        ClientSecret = _settingsService.ClientSecret
      });
    
      var tokenResponse = await tokenClient.RequestPasswordTokenAsync(signInRequest.Email, signInRequest.Password);
      // An invalid_grant with a known error_code throws the mapped exception; for example, the
      // locked-account code throws LoginAccountIsLockedException. An invalid_grant with a missing
      // or unknown code is treated as bad credentials, and any other token error becomes a generic
      // LoginException.
      if (tokenResponse.IsError && tokenResponse.Error == "invalid_grant")
      {
        var errorCode = tokenResponse.Json?["error_code"]?.ToString();
        if (!string.IsNullOrEmpty(errorCode) && _apiErrorCodeWithException.TryGetValue(errorCode!, out var exception))
        {
          throw exception;
        }
        
        throw new LoginInvalidCredentialsException($"Login error: {tokenResponse.Error}");
      }
      else if (tokenResponse.IsError)
      {
        throw new LoginException($"Login error: {tokenResponse.Error}");
      }

      var userInfoResponse = await httpClient.GetUserInfoAsync(new UserInfoRequest
      {
        Address = disco.UserInfoEndpoint,
        Token = tokenResponse.AccessToken
      });

      if (userInfoResponse.IsError)
      {
        throw new LoginException($"Login error: {userInfoResponse.Error}");
      }

      return new UserLoginInfo
      {
        RefreshToken = tokenResponse.RefreshToken,
        AccessToken = tokenResponse.AccessToken,
        UserId = userInfoResponse.Claims.First(x => x.Type == "sub").Value,
        Email = userInfoResponse.Claims.First(x => x.Type == "email").Value,
        ImageUrl = userInfoResponse.Claims.FirstOrDefault(x => x.Type == "picture")?.Value
      };
    }
  }
}
