// Stands in for Xamarin.Essentials.SecureStorage: the values live in SecureStorage.json in the stand-in device's data
// folder (the device's key store is not had here).
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        public static Task<string> GetAsync(string key)
        {
            return Task.FromResult(StoredValues.Read("SecureStorage.json", key));
        }

        public static Task SetAsync(string key, string value)
        {
            StoredValues.Write("SecureStorage.json", key, value);
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            return StoredValues.Write("SecureStorage.json", key, null);
        }
    }
}
