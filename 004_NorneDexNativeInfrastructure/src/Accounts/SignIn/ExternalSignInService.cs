/*
 * Signs in through an external identity provider using the OIDC client's browser-based login. It
 * builds the extra front-channel parameters, adding a provider hint through acr_values and any
 * stored UTM parameters. It then runs LoginAsync and maps the resulting user claims to a
 * UserLoginInfo with both tokens, the subject id, the email and an optional picture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IdentityModel.OidcClient;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Infrastructure.Http.Handlers;
using Xamarin.Essentials;

namespace NorneDex.Native.Infrastructure.Accounts.SignIn
{
  internal class ExternalSignInService : IExternalSignInService
  {
    private readonly IOidcClientFactory _oidcClientFactory;
    private readonly IUtmParametersService _utmParametersService;

    public ExternalSignInService(IOidcClientFactory oidcClientFactory, IUtmParametersService utmParametersService)
    {
      _oidcClientFactory = oidcClientFactory ?? throw new ArgumentNullException(nameof(oidcClientFactory));
      _utmParametersService = utmParametersService ?? throw new ArgumentNullException(nameof(utmParametersService));
    }

    public async Task<UserLoginInfo> SignInAsync(LoginProvider provider)
    {
      var customParams = new Dictionary<string, string>
      {
        //Will force the provider to display screen to select account. No password prompt (if already logged in)
        ["prompt"] = "select_account",
        //By default we force the combination of "code id_token" to retrieve access_token, refresh_token and did_hint params in the same callback url
        ["response_type"] = "code id_token"
      };

      // Microsoft, Google and Apple each map to an idp: hint. Any other provider leaves acr_values
      // unset, so no provider hint is sent.
      var scheme = provider switch
      {
        LoginProvider.Microsoft => "idp:microsoft",
        LoginProvider.Google => "idp:google",
        LoginProvider.Apple => "idp:apple",
        _ => null
      };

      if (scheme != null)
      {
        customParams["acr_values"] = scheme;
      }

      var utmParameters = _utmParametersService.Get();
      if (utmParameters != null && utmParameters.Any())
      {
        foreach (var utmParameter in utmParameters)
        {
          // TryAdd keeps the existing prompt, response_type and acr_values entries when a UTM key
          // matches one of them. A UTM value with a duplicate key is dropped without error.
          customParams.TryAdd(utmParameter.Key, utmParameter.Value);
        }
      }

      var request = new LoginRequest {FrontChannelExtraParameters = customParams};

      var loginResult = await _oidcClientFactory.Create().LoginAsync(request);

      if (loginResult.IsError)
      {
        throw new LoginException($"Login error: {loginResult.Error}");
      }

      // The sub and email claims are read with FindFirst(...).Value, so both are expected to be
      // present. The picture claim may be absent, and then ImageUrl is null.
      return new UserLoginInfo
      {
        RefreshToken = loginResult.RefreshToken,
        AccessToken = loginResult.AccessToken,
        UserId = loginResult.User.FindFirst("sub").Value,
        Email = loginResult.User.FindFirst("email").Value,
        ImageUrl = loginResult.User.FindFirst("picture")?.Value
      };
    }
  }
}
