using Xamarin.Essentials;
using System;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;
using NorneDex.Shared.Util;
using Plugin.KeyChain;
using SQLite;

namespace NorneDex.Native.Infrastructure.Cache
{
    /// <summary>
    /// Connection to store cache data.
    /// </summary>
    public class CacheConnection : SQLiteConnection
    {
        /// <summary>
        /// Key chain entry name under which the cache key is stored.
        /// </summary>
        private const string DatabaseKey = "cache";
        /// <summary>
        /// 256 bits expressed as bytes: 32.
        /// </summary>
        private const ushort DatabaseKeyLength = 256 / 8;

        /// <summary>
        /// Semaphore for the connection creation process.
        /// </summary>
        private static readonly AsyncLock AsyncLock = new AsyncLock();

        /// <summary>
        /// Creates a new instance of the <see cref="CacheConnection"/> class.
        /// </summary>
        /// <param name="connectionString">Connection string.</param>
        private CacheConnection(SQLiteConnectionString connectionString)
            : base(connectionString)
        {
        }

        /// <summary>
        /// Initializes the connection.
        /// </summary>
        private void Init()
        {
            // An empty cipher version means the SQLite build lacks encryption support, so the key
            // would not be applied.
            string cipher = this.ExecuteScalar<string>("PRAGMA cipher_version");
            if (string.IsNullOrEmpty(cipher))
            {
                throw new Exception("Invalid database provider");
            }

            // Waits up to ten seconds on a locked file before a call fails with busy.
            this.BusyTimeout = TimeSpan.FromSeconds(10);

            this.CreateTable<CacheElement>();
        }

        /// <summary>
        /// Opens a database at the given file path.
        /// </summary>
        /// <param name="path">Path to the database resource.</param>
        /// <returns>The database connection.</returns>
        public static Task<CacheConnection> CreateAsync(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }

            // Create connection.
            return CreateInternalAsync(path);
        }

        /// <summary>
        /// Gets or creates the database key.
        /// </summary>
        public static async Task<EncryptionKey> GetOrCreateDatabaseKeyAsync()
        {
            // Shares the lock with connection creation so two callers never create and store
            // different keys at the same time.
            using (await AsyncLock.LockAsync())
            {
                EncryptionKey key = await GetOrCreateDatabaseKeyAsync(new EncryptionKeyLength(CacheConnection.DatabaseKeyLength));
                if (key == null || key.IsEmpty)
                {
                    throw new NullReferenceException("Database key is not presented.");
                }

                // A stored key of another length would not open the database, so it is rejected
                // here.
                if (key.Length != CacheConnection.DatabaseKeyLength)
                {
                    throw new Exception("Invalid database key.");
                }

                return key;
            }
        }

        /// <summary>
        /// Opens a database at the given file path.
        /// </summary>
        /// <param name="path">Path to the database resource.</param>
        /// <returns>The database connection.</returns>
        private static async Task<CacheConnection> CreateInternalAsync(string path)
        {
            try
            {
                using (await AsyncLock.LockAsync())
                {
                    EncryptionKey key = await GetOrCreateDatabaseKeyAsync(new EncryptionKeyLength(CacheConnection.DatabaseKeyLength));
                    if (key == null || key.IsEmpty)
                    {
                        throw new NullReferenceException("Database key is not presented.");
                    }

                    if (key.Length != CacheConnection.DatabaseKeyLength)
                    {
                        throw new Exception("Invalid database key.");
                    }

                    // Create database connection.
                    CacheConnection connection = new CacheConnection(new SQLiteConnectionString(path, true, key: key.AsByteArray));
                    connection.Init();

                    return connection;
                }
            }
            catch (SQLiteException ex) when (ex.Result == SQLite3.Result.NonDBFile)
            {
                throw new Exception("Database could not be opened. Please contact support.", ex);
            }
        }

        /// <summary>
        /// Gets or creates the database key.
        /// </summary>
        /// <param name="keyLength">Database key length.</param>
        private static async Task<EncryptionKey> GetOrCreateDatabaseKeyAsync(EncryptionKeyLength keyLength)
        {
            // The key chain service is checked first; the older plugin store is read only when it
            // holds no value.
            string keyString = await ServiceLocatorCore.KeychainService.GetAsync(DatabaseKey);
            if (string.IsNullOrWhiteSpace(keyString))
            {
                // Migrate from old key storage.
                string oldValue = CrossKeyChain.Current.GetKey(DatabaseKey);
                if (!string.IsNullOrWhiteSpace(oldValue))
                {
                    keyString = oldValue;

                    // A key found in the older store is reused so existing data stays readable,
                    // and the move is recorded.
                    ServiceLocatorCore.TelemetryService.TrackEvent(new DatabaseKeyMigration());
                }
                else
                {
                    // Without any stored key a new one is created, so any earlier encrypted file
                    // can no longer be opened.
                    keyString = EncryptionKey.Create(keyLength).AsString;
                }

                // Restore database key.
                EncryptionKey key = EncryptionKey.Restore(keyString, keyLength);

                // Written back so the next call finds the key in the current store.
                await ServiceLocatorCore.KeychainService.SetAsync(DatabaseKey, key.AsString);

                return key;
            }

            return EncryptionKey.Restore(keyString, keyLength);
        }
    }
}
