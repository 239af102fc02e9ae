// Stands in for Xamarin.Essentials.Preferences: the values live in Preferences.json in the stand-in
// device's data folder.
using System.Collections.Generic;
using System.Globalization;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Has none of the sharedName overloads, nor the Remove, Clear or ContainsKey that
    /// Xamarin.Essentials Preferences offers.
    /// </summary>
    public static class Preferences
    {
        public static string Get(string key, string defaultValue)
        {
            return Read(key) ?? defaultValue;
        }

        public static int Get(string key, int defaultValue)
        {
            return int.TryParse(Read(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;
        }

        public static bool Get(string key, bool defaultValue)
        {
            return bool.TryParse(Read(key), out bool value) ? value : defaultValue;
        }

        /// <summary>
        /// A null value removes the key.
        /// </summary>
        public static void Set(string key, string value)
        {
            Write(key, value);
        }

        public static void Set(string key, int value)
        {
            Write(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void Set(string key, bool value)
        {
            Write(key, value.ToString());
        }

        private static string Read(string key) => StoredValues.Read("Preferences.json", key);

        private static void Write(string key, string value) => StoredValues.Write("Preferences.json", key, value);
    }
}
