/*
 * Reads managed configuration values, first from the application restrictions set by device
 * management and then from the app's string resources. Restrictions are captured once in the
 * constructor, so this instance does not see later changes.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using NorneDex.Native.Infrastructure;
using Application = Android.App.Application;

namespace cyrolin.Droid.Services
{
    internal class ManagedAppConfigService : ManagedAppConfigServiceBase
    {
        private readonly Bundle _restrictions;
        public ManagedAppConfigService()
        {
            RestrictionsManager rm = (RestrictionsManager)MainActivity.Instance.GetSystemService(Context.RestrictionsService);
            _restrictions = rm.ApplicationRestrictions;
        }

        protected override string GetValueString(string key)
        {
             if (key == null)
                throw new ArgumentNullException(nameof(key));

            // A missing or empty restriction falls back to the resource, and an empty result from
            // both sources becomes null.
            var value = _restrictions?.GetString(key);
            if (string.IsNullOrEmpty(value))
                value = GetResourceStringOrDefault(key);
            
            if (string.IsNullOrEmpty(value))
                value = null;

            return value;
        }

        protected override int? GetValueInt(string key)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));

            // ContainsKey is checked first because GetInt returns 0 for an absent key, which would
            // hide the resource fallback.
            var value = _restrictions != null && _restrictions.ContainsKey(key) ? _restrictions.GetInt(key) : (int?)null;
            // Resource text is parsed with the invariant culture; a missing or non-numeric value
            // leaves the result null.
            if (value == null && int.TryParse(GetResourceStringOrDefault(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var number))
                value = number;
            return value;
        }

        private string GetResourceStringOrDefault(string key)
        {
            key = GetResourceStringKey(key);
            try
            {
                // GetIdentifier returns 0 when no resource has that name, and GetString(0) then
                // throws NotFoundException, which is caught below.
                return Application.Context.GetString(Application.Context.Resources.GetIdentifier(key, "string", Application.Context.ApplicationInfo.PackageName));
            }
            catch (Resources.NotFoundException)
            {
                return null;
            }
        }

        private string GetResourceStringKey(string key)
        {
            // For example, "Server" becomes "altenor_managed_setting_Server", while a key that
            // already carries the prefix is used unchanged.
            var keyPrefix = "altenor_managed_setting_";
            if (key.StartsWith(keyPrefix, StringComparison.InvariantCulture))
                return key;
            return keyPrefix + key;
        }
    }
}
