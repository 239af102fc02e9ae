/*
 * Pushes pending local changes to a sync route and then refreshes the local copy from it: removes
 * first, then adds, then the remote list is fetched and stored and synced entries are deleted.
 * Each entry is marked synced right after its route call returns, so if a later call throws,
 * entries already pushed are not sent again. Exceptions are not caught, so a failed push skips the
 * fetch step.
 */
namespace NorneDex.Native.Infrastructure.Sync
{
    using System;
    using System.Threading.Tasks;
    using Domain;
    using NorneDex.Shared.DTO.Client.Users;

    internal static class SyncExecutor
    {
        public static async Task<bool> SyncAllAsync(SyncEntryDatabase database, SyncRouteBase route)
        {
            if (database == null)
            {
                throw new ArgumentNullException(nameof(database));
            }

            if (route == null)
            {
                throw new ArgumentNullException(nameof(route));
            }

            // Removes are pushed before adds.
            await SyncItemsAsync(database, route, SyncAction.Remove);
            await SyncItemsAsync(database, route, SyncAction.Add);

            // Returns true whenever it completes; failures reach the caller as exceptions instead
            // of false.
            return await FetchAndStoreItemsAsync(database, route);
        }

        private static async Task SyncItemsAsync(SyncEntryDatabase database, SyncRouteBase route, SyncAction action)
        {
            var toSync = SyncEntryUtil.SyncEntriesToSync(await database.GetAllSyncEntriesAsync(), action);

            // Stored entries are newest first, so reversing pushes changes in the order they were
            // made.
            toSync.Reverse();

            foreach (var entry in toSync)
            {
                await SyncEntryAsync(entry, database, route);
            }
        }

        private static async Task SyncEntryAsync(SyncEntry entry, SyncEntryDatabase database, SyncRouteBase route)
        {
            if (!entry.IsSynced)
            {
                if (entry.SyncAction == SyncAction.Add)
                {
                    await route.AddAsync(entry.ResourceReference);
                }

                if (entry.SyncAction == SyncAction.Remove)
                {
                    // A remove sends only the resource id, while an add sends the whole reference.
                    await route.RemoveAsync(entry.ResourceReference.ResourceId);
                }

                await database.DidSyncEntryAsync(entry);
            }
        }

        private static async Task<bool> FetchAndStoreItemsAsync(SyncEntryDatabase database, SyncRouteBase route)
        {
            var entries = await route.GetAsync();
            await database.SaveRemoteEntriesAsync(entries);
            // Cleanup runs only after the fresh remote list is saved, so pushed changes stay
            // visible in the merged view until the remote data contains them.
            await database.CleanupSyncEntriesAsync();

            return true;
        }
    }
}
