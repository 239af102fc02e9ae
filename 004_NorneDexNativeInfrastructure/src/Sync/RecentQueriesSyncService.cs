/*
 * Keeps a most-recent-first list of query strings under one key in the secure cache. The whole
 * list is replaced on each change.
 */
namespace NorneDex.Native.Infrastructure.Sync
{
    using Domain;
    using Domain;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    internal class RecentQueriesSyncService : IRecentQueriesService
    {
        private const string ConsentsDatabaseLocationKey = "Profile/RecentQueries";

        public Task SetAllAsync(List<string> entries)
        {
            if (entries == null)
            {
                throw new ArgumentNullException(nameof(entries));
            }

            // Stores the list as given, without the duplicate removal or the 100-entry limit that
            // InsertAsync applies.
            return ServiceLocatorCore.CacheService.SecureCache.InsertObject(ConsentsDatabaseLocationKey, entries);
        }

        public async Task InsertAsync(string entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException(nameof(entry));
            }

            var entries = await ServiceLocatorCore.CacheService.SecureCache.GetOrCreateObject(ConsentsDatabaseLocationKey, () => new List<string>());
            // The new entry goes first, any earlier copy of it is dropped, and at most 99 older
            // entries follow, so the list holds at most 100. Inserting "b" into [a, b, c] gives
            // [b, a, c]. String Equals is ordinal and case-sensitive, so "Cat" and "cat" are kept
            // as separate entries.
            entries = new[] { entry }.Concat(entries.Where(x => !x.Equals(entry)).Take(99)).ToList();

            await ServiceLocatorCore.CacheService.SecureCache.InsertObject(ConsentsDatabaseLocationKey, entries);
        }

        public Task<List<string>> GetAsync()
            => ServiceLocatorCore.CacheService.SecureCache.GetOrCreateObject(ConsentsDatabaseLocationKey, () => new List<string>());

        /// <summary>
        /// Writes an empty list rather than deleting the key.
        /// </summary>
        public Task ClearAsync()
            => ServiceLocatorCore.CacheService.SecureCache.InsertObject(ConsentsDatabaseLocationKey, new List<string>());
    }
}
