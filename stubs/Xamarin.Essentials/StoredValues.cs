// Part of the Xamarin.Essentials stand-in: keeps the values of Preferences and SecureStorage in JSON files in the
// stand-in device's data folder.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Xamarin.Essentials
{
    internal static class StoredValues
    {
        private static readonly object Gate = new object();

        public static string Read(string fileName, string key)
        {
            lock (Gate)
            {
                return Load(fileName).TryGetValue(key, out string value) ? value : null;
            }
        }

        /// <summary>
        /// A null value removes the key; gives whether the key was there.
        /// </summary>
        public static bool Write(string fileName, string key, string value)
        {
            lock (Gate)
            {
                Dictionary<string, string> values = Load(fileName);
                bool existed = values.ContainsKey(key);
                if (value == null)
                {
                    values.Remove(key);
                }
                else
                {
                    values[key] = value;
                }

                File.WriteAllText(Path.Combine(StandInDevice.DataFolder, fileName), JsonSerializer.Serialize(values));
                return existed;
            }
        }

        private static Dictionary<string, string> Load(string fileName)
        {
            string path = Path.Combine(StandInDevice.DataFolder, fileName);
            return File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path))
                : new Dictionary<string, string>();
        }
    }
}
