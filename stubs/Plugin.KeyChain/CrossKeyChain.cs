// Stands in for Plugin.KeyChain's CrossKeyChain: the old key chain store, which the app only reads to
// move keys out of. The stand-in device never had one, so it holds no key.
namespace Plugin.KeyChain
{
    public static class CrossKeyChain
    {
        public static KeyChain Current { get; } = new KeyChain();
    }

    public sealed class KeyChain
    {
        /// <summary>
        /// Always null: nothing to migrate.
        /// </summary>
        public string GetKey(string key)
        {
            return null;
        }
    }
}
