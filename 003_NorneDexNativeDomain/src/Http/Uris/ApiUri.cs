/*
 * Exposes the API address: the managed-config URL unless the settings give a non-empty one, always
 * rebased onto the /v1/ path.
 */
namespace NorneDex.Native.Domain.Http.Uris
{
  using System;
  using System.Diagnostics.CodeAnalysis;

  [SuppressMessage("Minor Code Smell", "S1200:Classes should not be coupled to too many other classes (Single Responsibility Principle)", Justification = "<Pending>")]
  public class ApiUri
  {
    private readonly Endpoint _apiEndpoint;

    public string Default => _apiEndpoint.DefaultValue;

    public Uri Current => _apiEndpoint.CurrentValue;

    public ApiUri(IManagedAppConfigService managedAppConfigService, ISettingsService settingsService)
    {
      if (managedAppConfigService == null)
      {
        throw new ArgumentNullException(nameof(managedAppConfigService));
      }

      if (settingsService == null)
      {
        throw new ArgumentNullException(nameof(settingsService));
      }

      _apiEndpoint = new Endpoint(
              () => managedAppConfigService.ApiUrl,
              () => settingsService.ApiUrl,
              x => new Uri(x, "/v1/"));
    }

    public static implicit operator Uri(ApiUri apiUri)
    {
      return apiUri.Current;
    }
  }
}
