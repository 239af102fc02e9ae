/*
 * Upgrades the encrypted cache file in place to the current SQLCipher format, using the cache key.
 */
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Infrastructure.Cache;
using NorneDex.Shared.Util;
using SQLite;

namespace NorneDex.Native.Infrastructure.DatabaseUpgrade
{
    internal class DatabaseUpgradeV8 : DatabaseUpgradeBase
    {
        public DatabaseUpgradeV8()
            : base(8)
        {
        }

        protected override async Task ExecuteInternalMigrationAsync()
        {
            // The key must be set before cipher_migrate runs; the x'...' form makes SQLCipher read
            // the key string as raw hex key bytes, not a passphrase.
            EncryptionKey key = await CacheConnection.GetOrCreateDatabaseKeyAsync();
            using (SQLiteConnection connection = new SQLiteConnection(ServiceLocatorCore.CacheService.GetDatabasePath(), true))
            {
                connection.Execute($"PRAGMA key = \"x'{key.AsString}'\"");
                connection.ExecuteScalar<string>("PRAGMA cipher_migrate");
            }
        }
    }
}
