using System;
using System.Collections.Generic;
using System.Linq;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// The settings that a device management system hands the app; each platform reads the values by key.
    /// </summary>
    public abstract class ManagedAppConfigServiceBase : IManagedAppConfigService
    {
        public string ApiUrl => GetValueString(nameof(ApiUrl));

        public string LoginUrl => GetValueString(nameof(LoginUrl));

        public string Username => GetValueString(nameof(Username));

        public string Password => GetValueString(nameof(Password));

        public bool HasCredentials => !string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password);

        public string ProxyHost => GetValueString(nameof(ProxyHost));

        public int ProxyPort => GetValueInt(nameof(ProxyPort)) ?? 0;

        public bool HasProxy => !string.IsNullOrEmpty(ProxyHost) && ProxyPort > 0;

        /// <summary>
        /// The sign-in providers the configuration allows, from a comma-separated value; null when it names none.
        /// </summary>
        public List<string> AuthenticationProviders =>
            GetValueString(nameof(AuthenticationProviders))?
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim())
                .ToList();

        /// <summary>
        /// The value of a key, or null when the configuration does not set it.
        /// </summary>
        protected abstract string GetValueString(string key);

        protected abstract int? GetValueInt(string key);
    }
}
