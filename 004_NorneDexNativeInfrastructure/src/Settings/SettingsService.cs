/*
 * Persists app settings as separate entries in Xamarin.Essentials Preferences, one per property.
 * Every get and set goes straight to the platform store, with no copy held in this class. When a
 * key has never been written, getters return fixed defaults: null for strings, 0 for the version
 * number and false for flags. The UTM parameter dictionary is kept as a single JSON string through
 * Json.Net and rebuilt on each read. The client id and secret are constant strings that are never
 * read from or written to Preferences.
 */
namespace NorneDex.Native.Infrastructure.Settings
{
    using System.Collections.Generic;
    using Domain;
    using Domain;
    using Newtonsoft.Json;
    using Xamarin.Essentials;

    internal class SettingsService : ISettingsService
    {
        #region Constants

        /// <summary>
        /// Keys are produced with nameof, so renaming a property also changes its storage key.
        /// Values saved under the old name are then no longer read.
        /// </summary>
        private const string InstallationIdKey = nameof(InstallationId);
        private const string DatabaseVersionKey = nameof(DatabaseVersion);
        private const string WelcomePresentedKey = nameof(WelcomePresented);
        private const string AppLanguageKey = nameof(AppLanguage);

        // Endpoints
        private const string ApiUrlKey = nameof(ApiUrl);
        private const string LoginUrlKey = nameof(LoginUrl);

        // Auth
        private const string AlwaysRefreshTokenKey = nameof(AlwaysRefreshToken);
        private const string UseZumoLoginKey = nameof(UseZumoLogin);

        // SoftLock
        private const string SoftLockedKey = nameof(SoftLocked);
        private const string SoftLockedMessageKey = nameof(SoftLockedMessage);

        // Utm parameters
        private const string UtmParametersKey = "UtmParametersKey";

        #endregion

        // Converts C# object into a string using Json.Net
        private static string Serialize(object value)
        {
            // A null value is kept as a null string rather than the JSON text "null". Deserialize
            // maps that null string back to default.
            if (value == null)
            {
                return null;
            }

            return JsonConvert.SerializeObject(value);
        }

        // Converts Json.Net string into object
        private static T Deserialize<T>(string value)
        {
            // Preferences returns null for a missing key. That null ends up here and yields
            // default, so an unset UtmParameters reads as null, not as an empty dictionary.
            if (value == null)
            {
                return default;
            }

            return JsonConvert.DeserializeObject<T>(value);
        }

        #region Properties

        public string InstallationId
        {
            // Reads null until something assigns an id; this class never generates one.
            get => Preferences.Get(InstallationIdKey, null);
            set => Preferences.Set(InstallationIdKey, value);
        }

        public int DatabaseVersion
        {
            // A value of 0 means no version has been stored yet.
            get => Preferences.Get(DatabaseVersionKey, 0);
            set => Preferences.Set(DatabaseVersionKey, value);
        }

        public bool WelcomePresented
        {
            get => Preferences.Get(WelcomePresentedKey, false);
            set => Preferences.Set(WelcomePresentedKey, value);
        }

        public string AppLanguage
        {
            get => Preferences.Get(AppLanguageKey, null);
            set => Preferences.Set(AppLanguageKey, value);
        }

        public string ApiUrl
        {
            get => Preferences.Get(ApiUrlKey, null);
            set => Preferences.Set(ApiUrlKey, value);
        }

        public string LoginUrl
        {
            get => Preferences.Get(LoginUrlKey, null);
            set => Preferences.Set(LoginUrlKey, value);
        }

        public bool AlwaysRefreshToken
        {
            get => Preferences.Get(AlwaysRefreshTokenKey, false);
            set => Preferences.Set(AlwaysRefreshTokenKey, value);
        }

        public bool UseZumoLogin
        {
            get => Preferences.Get(UseZumoLoginKey, false);
            set => Preferences.Set(UseZumoLoginKey, value);
        }

        public bool SoftLocked
        {
            // Defaults to false, so a fresh install is never soft locked until the flag is
            // written.
            get => Preferences.Get(SoftLockedKey, false);
            set => Preferences.Set(SoftLockedKey, value);
        }

        public string SoftLockedMessage
        {
            get => Preferences.Get(SoftLockedMessageKey, null);
            set => Preferences.Set(SoftLockedMessageKey, value);
        }

        /// <remarks>
        /// Utm parameters naming convention: https://en.wikipedia.org/wiki/UTM_parameters
        /// </remarks>
        public Dictionary<string, string> UtmParameters
        {
            // Each get deserializes a new dictionary, so changes made to the returned object are
            // not stored. Assign the property again to persist an edited dictionary.
            get => Deserialize<Dictionary<string, string>>(Preferences.Get(UtmParametersKey, null));
            set => Preferences.Set(UtmParametersKey, Serialize(value));
        }

        #endregion

        /// <summary>
        /// Read-only constants compiled into the class, identical on every install and not
        /// changeable through Preferences.
        /// </summary>
        public string ClientId => "YOUR_CLIENT_ID";

        public string ClientSecret => "YOUR_CLIENT_SECRET";
    }
}
