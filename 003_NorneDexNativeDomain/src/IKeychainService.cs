using System.Threading.Tasks;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Service for accessing data from the device's keychain.
    /// </summary>
    public interface IKeychainService
    {
        /// <summary>
        /// Gets a keychain value by an identifier.
        /// </summary>
        /// <param name="key">Identifier of the keychain value to retrieve.</param>
        /// <returns>Result, null if it does not exist.</returns>
        Task<string> GetAsync(string key);

        /// <summary>
        /// Sets a keychain value by an identifier.
        /// </summary>
        /// <param name="key">Identifier of the keychain value to set.</param>
        /// <param name="value">Value of the keychain value to set.</param>
        Task SetAsync(string key, string value);

        /// <summary>
        /// Removes an item from the keychain if it exists.
        /// The result does not guarantee an item has been deleted
        /// or if it has previously existed in the keychain.
        /// </summary>
        /// <param name="key">Key to remove.</param>
        /// <returns>Whether the value was successfully removed from the keychain.</returns>
        bool Remove(string key);
    }
}
