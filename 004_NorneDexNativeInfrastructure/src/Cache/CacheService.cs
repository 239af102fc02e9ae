/*
 * Owns the single SecureCache instance and the location of its database file in the file system
 * service's database folder. The cache gets OpenConnectionAsync as a delegate rather than an open
 * connection, so SecureCache decides when a connection is opened.
 */
using System.IO;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Cache;

namespace NorneDex.Native.Infrastructure.Cache
{
    /// <summary>
    /// The encrypted cache in Database/cache.db of the app's folder.
    /// </summary>
    internal class CacheService : ICacheService
    {
        private const string DatabaseFileName = "cache.db";

        public CacheService()
        {
            SecureCache = new SecureCache(OpenConnectionAsync);
        }

        public ISecureCache SecureCache { get; }

        public string GetDatabasePath()
        {
            // Only combines the root path with Database and cache.db; it does not create the
            // folder.
            return Path.Combine(ServiceLocatorCore.FileSystemService.RootFolder.Path, "Database", DatabaseFileName);
        }

        public async Task ExcludeCacheFromBackupAsync()
        {
            // Excludes the whole database folder from backup, not only cache.db.
            ServiceLocatorCore.FileSystemService.ExcludeFolderFromBackup(await ServiceLocatorCore.FileSystemService.GetDatabaseFolderAsync());
        }

        private async Task<CacheConnection> OpenConnectionAsync()
        {
            var folder = await ServiceLocatorCore.FileSystemService.GetDatabaseFolderAsync();
            return await CacheConnection.CreateAsync(Path.Combine(folder.Path, DatabaseFileName));
        }
    }
}
