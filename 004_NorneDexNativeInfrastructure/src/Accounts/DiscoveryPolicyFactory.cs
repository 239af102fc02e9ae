/*
 * Builds the discovery policy used by the OIDC client and by the password sign-in. The issuer name
 * is validated only when the LoginUrl setting is null or empty, and skipped when a login URL is
 * configured.
 */
using System;
using IdentityModel.Client;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.Accounts
{
  internal class DiscoveryPolicyFactory : IDiscoveryPolicyFactory
  {
    private readonly ISettingsService _settingsService;

    public DiscoveryPolicyFactory(ISettingsService settingsService)
    {
      _settingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));
    }
    
    public DiscoveryPolicy Create()
    {
      return new DiscoveryPolicy
      {
        ValidateIssuerName = string.IsNullOrEmpty(_settingsService.LoginUrl)
      };
    }
  }
}
