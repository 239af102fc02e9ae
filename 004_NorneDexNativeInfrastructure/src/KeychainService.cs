/*
 * Passes keychain reads, writes and removals straight to Xamarin.Essentials SecureStorage. Its
 * GetAsync gives null for a missing key, and its Remove reports whether a key was removed.
 */
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using Xamarin.Essentials;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// The device's keychain, through Xamarin.Essentials' secure storage.
    /// </summary>
    internal class KeychainService : IKeychainService
    {
        public Task<string> GetAsync(string key) => SecureStorage.GetAsync(key);

        public Task SetAsync(string key, string value) => SecureStorage.SetAsync(key, value);

        public bool Remove(string key) => SecureStorage.Remove(key);
    }
}
