/*
 * Declares the device settings as plain properties that can all be read and written except
 * ClientId and ClientSecret, which are read-only; UtmParameters is held as a whole dictionary with
 * its own setter.
 */
using System.Collections.Generic;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// The app's settings, kept on the device.
    /// </summary>
    public interface ISettingsService
    {
        string InstallationId { get; set; }

        int DatabaseVersion { get; set; }

        bool WelcomePresented { get; set; }

        string AppLanguage { get; set; }

        string ApiUrl { get; set; }

        string LoginUrl { get; set; }

        bool AlwaysRefreshToken { get; set; }

        bool UseZumoLogin { get; set; }

        bool SoftLocked { get; set; }

        string SoftLockedMessage { get; set; }

        Dictionary<string, string> UtmParameters { get; set; }

        string ClientId { get; }

        string ClientSecret { get; }
    }
}
