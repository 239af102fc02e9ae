/*
 * Public base for per-feature sync managers. A subclass names a cache key, and the base builds one
 * SyncEntryDatabase on it. Adds, removes and reads go through that database, and SyncAsync hands
 * it to SyncExecutor together with a route. Local changes show in GetAsync immediately, before any
 * sync.
 */
namespace NorneDex.Native.Infrastructure.Sync
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using NorneDex.Shared.DTO;
    using NorneDex.Shared.DTO.Client.Users;

    public abstract class SyncManagerBase
    {
        private SyncEntryDatabase Database { get; }

        protected SyncManagerBase(string databaseKey)
        {
            if (databaseKey == null)
            {
                throw new ArgumentNullException(nameof(databaseKey));
            }

            Database = new SyncEntryDatabase(databaseKey);
        }

        /// <summary>
        /// Checks the merged view, so an unsynced add counts and an unsynced remove does not. Ids
        /// are compared with ordinal string equality.
        /// </summary>
        public async Task<bool> HasEntryAsync(string entryId) => (await GetAsync()).Any(element => element.ResourceId == entryId);

        public Task<System.Collections.Generic.List<ResourceReference>> GetAsync() => Database.GetAllAsync();

        public Task AddAsync(ResourceReference resourceReference)
        {
            if (resourceReference == null)
            {
                throw new ArgumentNullException(nameof(resourceReference));
            }

            return Database.AddAsync(resourceReference);
        }

        public Task RemoveAsync(ResourceReference resourceReference)
        {
            if (resourceReference == null)
            {
                throw new ArgumentNullException(nameof(resourceReference));
            }

            return Database.RemoveAsync(resourceReference);
        }

        /// <summary>
        /// Clears both the remote list and the pending entries, so changes not yet pushed are lost.
        /// </summary>
        public Task ClearAsync() => Database.ClearAsync();

        public Task<bool> SyncAsync(SyncRouteBase route)
        {
            if (route == null)
            {
                throw new ArgumentNullException(nameof(route));
            }

            return SyncExecutor.SyncAllAsync(Database, route);
        }
    }
}
