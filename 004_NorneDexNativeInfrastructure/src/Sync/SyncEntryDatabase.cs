/*
 * Keeps two cached lists per key: the remote references last fetched, under the key itself, and
 * the local sync entries, under key + "/SyncEntries". Reads merge them, giving local adds plus
 * remote entries minus local removes, so pending changes show before they are pushed. Adding or
 * removing a reference records a sync entry that replaces any earlier one for the same resource
 * id. SyncExecutor marks entries synced, saves the fresh remote list, and then deletes the synced
 * entries.
 */
namespace NorneDex.Native.Infrastructure.Sync
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using NorneDex.Shared.DTO;

    internal class SyncEntryDatabase
    {
        private readonly DatabaseListManager<ResourceReference> _remoteEntries;
        private readonly DatabaseListManager<SyncEntry> _syncEntries;

        public SyncEntryDatabase(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            _remoteEntries = new DatabaseListManager<ResourceReference>(key);
            _syncEntries = new DatabaseListManager<SyncEntry>(key + "/SyncEntries");
        }

        public async Task ClearAsync()
        {
            await _remoteEntries.ClearAsync();
            await _syncEntries.ClearAsync();
        }

        /// <summary>
        /// Entries compare by resource id, so calling RemoveAsync after AddAsync for the same
        /// resource leaves only the Remove entry, at the front of the list.
        /// </summary>
        public Task AddAsync(ResourceReference resource) => AddOrUpdateAsync(resource, SyncAction.Add);
        public Task RemoveAsync(ResourceReference resource) => AddOrUpdateAsync(resource, SyncAction.Remove);

        private async Task AddOrUpdateAsync(ResourceReference resource, SyncAction syncAction)
        {
            if (resource == null)
            {
                throw new ArgumentNullException(nameof(resource));
            }

            await _syncEntries.AddOrUpdateAsync(new SyncEntry(resource, syncAction));
        }

        public async Task<List<ResourceReference>> GetAllAsync()
        {
            var remote = await _remoteEntries.GetAllAsync();
            var local = await _syncEntries.GetAllAsync();

            // Example: remote [A, B] with local entries Add C and Remove B. The combined sequence
            // is [C, A, B], and filtering out the removes returns [C, A].
            var combined = local.Where(c => c.SyncAction == SyncAction.Add).Select(x => x.ResourceReference)
                .Concat(remote).Distinct();

            var toRemove = local.Where(c => c.SyncAction == SyncAction.Remove).Select(x => x.ResourceReference);

            return combined.Where(c => !toRemove.Contains(c)).ToList();
        }

        public async Task SaveRemoteEntriesAsync(List<ResourceReference> entries)
        {
            if (entries == null)
            {
                throw new ArgumentNullException(nameof(entries));
            }

            await _remoteEntries.SetAllAsync(entries);
        }

        public async Task DidSyncEntryAsync(SyncEntry entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException(nameof(entry));
            }

            // If the stored entry for this resource now has a different action, because the user
            // changed it while the push ran, it stays unsynced so the newer action goes out on a
            // later sync. If no entry exists, the argument is stored as synced and cleanup deletes
            // it.
            var current = (await _syncEntries.GetAllAsync()).FirstOrDefault(x => x.Equals(entry));
            if (current != null && current.SyncAction != entry.SyncAction)
            {
                return;
            }

            entry.IsSynced = true;
            // Rewriting the entry also moves it to the front of the list.
            await _syncEntries.AddOrUpdateAsync(entry);
        }

        public async Task CleanupSyncEntriesAsync()
        {
            // ToList takes a snapshot first. Each DeleteAsync then reads and rewrites the whole
            // stored list, once per synced entry.
            var entries = (await _syncEntries.GetAllAsync()).Where(x => x.IsSynced).ToList();
            foreach (var entry in entries)
            {
                await _syncEntries.DeleteAsync(entry);
            }
        }

        public async Task<List<SyncEntry>> GetAllSyncEntriesAsync() => await _syncEntries.GetAllAsync();
    }
}
