/*
 * Builds a new IdentityModel OidcClient on each Create call, so the authority, client credentials
 * and redirect URI are read from settings at call time and not cached. The authority is the
 * current login URI, the redirect comes from the authentication manager's default callback URI,
 * and discovery uses the policy from the discovery policy factory. The back-channel and
 * refresh-token handlers both come from the unauthorized handler factory, which is called once for
 * each of them.
 */
using System;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Browser;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Http.Uris;
using NorneDex.Native.Infrastructure.Http.Handlers;

namespace NorneDex.Native.Infrastructure.Accounts
{
  internal class OidcClientFactory : IOidcClientFactory
  {
    private readonly IUnauthorizedHttpMessageHandlerFactory _unauthorizedHttpMessageHandlerFactory;
    private readonly IDiscoveryPolicyFactory _discoveryPolicyFactory;
    private readonly IBrowser _browser;
    private readonly ILoginUriFactory _loginUriFactory;
    private readonly ISettingsService _settingsService;
    private readonly IAuthenticationManager _authenticationService;
    
    public OidcClientFactory(
      IUnauthorizedHttpMessageHandlerFactory unauthorizedHttpMessageHandlerFactory, 
      IDiscoveryPolicyFactory discoveryPolicyFactory, 
      IBrowser browser, 
      ILoginUriFactory loginUriFactory, 
      ISettingsService settingsService,
      IAuthenticationManager authenticationService)
    {
      _unauthorizedHttpMessageHandlerFactory = unauthorizedHttpMessageHandlerFactory ?? throw new ArgumentNullException(nameof(unauthorizedHttpMessageHandlerFactory));
      _discoveryPolicyFactory = discoveryPolicyFactory ?? throw new ArgumentNullException(nameof(discoveryPolicyFactory));
      _browser = browser ?? throw new ArgumentNullException(nameof(browser));
      _loginUriFactory = loginUriFactory ?? throw new ArgumentNullException(nameof(loginUriFactory));
      _settingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));
      _authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
    }

    public IdentityModel.OidcClient.OidcClient Create()
    {
      // The scope requests an ID token (openid), the api scope, email and profile claims, and
      // offline_access, which allows the token endpoint to issue a refresh token. Redirect
      // response mode returns the authorization result on the redirect URI, in the flow driven by
      // the injected browser.
      return new IdentityModel.OidcClient.OidcClient(new OidcClientOptions
      {
        Authority = _loginUriFactory.Create().Current.OriginalString,
        ClientId = _settingsService.ClientId,
        ClientSecret = _settingsService.ClientSecret,
        Scope = "openid api email profile offline_access",
        RedirectUri = _authenticationService.DefaultCallbackUri.OriginalString,
        ResponseMode = OidcClientOptions.AuthorizeResponseMode.Redirect,
        Browser = _browser,
        BackchannelHandler = _unauthorizedHttpMessageHandlerFactory.Create(),
        RefreshTokenInnerHttpHandler = _unauthorizedHttpMessageHandlerFactory.Create(),
        Policy = new Policy
        {
          Discovery = _discoveryPolicyFactory.Create()
        }
      });
    }
  }
}
