/*
 * Resolves a service address from two sources that are read on every access. A
 * managed-configuration value is the default, and a settings value takes its place when it is not
 * empty. An optional function can then rewrite the resulting Uri.
 */
namespace NorneDex.Native.Domain.Http
{
  using System;
  using System.Diagnostics.CodeAnalysis;

  [SuppressMessage("Minor Code Smell", "S1200:Classes should not be coupled to too many other classes (Single Responsibility Principle)", Justification = "Not now")]
  internal class Endpoint
  {
    public string DefaultValue => GetUrlFromMobileDeviceManagementSettings();

    public Uri CurrentValue
    {
      get
      {
        // Nothing is cached between reads. For example, an empty settings value falls back to the
        // default, and new Uri throws if the chosen string is null or is not a valid absolute URI.
        var newUrlValue = DefaultValue;

        var url = GetUrlFromSettings();
        if (!string.IsNullOrEmpty(url))
        {
          newUrlValue = url;
        }

        var newUriValue = new Uri(newUrlValue);
        if (FinalizeUri != null)
        {
          newUriValue = FinalizeUri(newUriValue);
        }

        return newUriValue;
      }
    }

    private readonly Func<string> GetUrlFromMobileDeviceManagementSettings;

    private readonly Func<string> GetUrlFromSettings;

    private readonly Func<Uri, Uri> FinalizeUri;

    public Endpoint(Func<string> mdm, Func<string> settings, Func<Uri, Uri> finalize = null)
    {
      GetUrlFromMobileDeviceManagementSettings = mdm ?? throw new ArgumentNullException(nameof(mdm));
      GetUrlFromSettings = settings ?? throw new ArgumentNullException(nameof(settings));
      FinalizeUri = finalize;
    }
  }
}
