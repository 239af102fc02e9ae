/*
 * Exposes the login address: the managed-config URL unless the settings give a non-empty one, used
 * as is with no path rewrite.
 */
namespace NorneDex.Native.Domain.Http.Uris
{
  using System;
  using System.Diagnostics.CodeAnalysis;
  using NorneDex.Native.Domain.Http;

  [SuppressMessage("Minor Code Smell", "S1200:Classes should not be coupled to too many other classes (Single Responsibility Principle)", Justification = "<Pending>")]
  public class LoginUri
  {
    private readonly Endpoint _loginEndpoint;

    public string Default => _loginEndpoint.DefaultValue;

    public Uri Current => _loginEndpoint.CurrentValue;

    public LoginUri(IManagedAppConfigService managedAppConfigService, ISettingsService settingsService)
    {
      if (managedAppConfigService == null)
      {
        throw new ArgumentNullException(nameof(managedAppConfigService));
      }

      if (settingsService == null)
      {
        throw new ArgumentNullException(nameof(settingsService));
      }

      // With no finalize step, Current is the chosen string parsed as a Uri, and each read
      // evaluates both sources again. Default is the raw managed-config value.
      _loginEndpoint = new Endpoint(
              () => managedAppConfigService.LoginUrl,
              () => settingsService.LoginUrl);
    }

    /// <summary>
    /// Converting a null LoginUri throws NullReferenceException.
    /// </summary>
    public static implicit operator Uri(LoginUri loginUri)
    {
      return loginUri.Current;
    }
  }
}
