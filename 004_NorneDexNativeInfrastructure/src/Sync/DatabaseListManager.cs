/*
 * Keeps a whole list of T under one key in the secure cache and rewrites the full list on every
 * change. Reads create an empty list when the key is absent. DeleteAsync and AddOrUpdateAsync read
 * the list, change it in memory, and write it back, matching entries through T's Equals.
 */
namespace NorneDex.Native.Infrastructure.Sync
{
    using Domain;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Domain;

    internal class DatabaseListManager<T>
        where T : IEquatable<T>
    {
        /// <summary>
        /// Cache key under which the entire list is stored.
        /// </summary>
        private string Key { get; }

        public DatabaseListManager(string key)
        {
            Key = key ?? throw new ArgumentNullException(nameof(key));
        }

        public Task SetAllAsync(List<T> entries)
        {
            if (entries == null)
            {
                throw new ArgumentNullException(nameof(entries));
            }

            // Replaces whatever list is stored with the given one, unchanged: no duplicate removal
            // and no reordering.
            return ServiceLocatorCore.CacheService.SecureCache.InsertObject(Key, entries);
        }

        public Task<List<T>> GetAllAsync()
            => ServiceLocatorCore.CacheService.SecureCache.GetOrCreateObject(Key, () => new List<T>());

        public async Task<bool> DeleteAsync(T entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException(nameof(entry));
            }

            var entries = await ServiceLocatorCore.CacheService.SecureCache.GetOrCreateObject(Key, () => new List<T>());
            // RemoveAll drops every entry equal to the argument. When nothing matches, the cache
            // is left untouched and false is returned.
            var deleteCount = entries.RemoveAll(x => x.Equals(entry));
            if (deleteCount == 0)
            {
                return false;
            }

            await ServiceLocatorCore.CacheService.SecureCache.InsertObject(Key, entries);
            return true;
        }

        /// <summary>
        /// Writes an empty list instead of removing the key, so later reads return that empty list.
        /// </summary>
        public Task ClearAsync()
            => ServiceLocatorCore.CacheService.SecureCache.InsertObject(Key, new List<T>());

        public async Task<bool> AddOrUpdateAsync(T entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException(nameof(entry));
            }

            var entries = await ServiceLocatorCore.CacheService.SecureCache.GetOrCreateObject(Key, () => new List<T>());
            // Drops any stored entry equal to the new one and puts the new entry first. The list
            // is therefore ordered most recently added or updated first; for example, updating B
            // in [A, B, C] gives [B', A, C]. The method always returns true.
            entries = new List<T> { entry }.Concat(entries.Where(x => !x.Equals(entry))).ToList();

            await ServiceLocatorCore.CacheService.SecureCache.InsertObject(Key, entries);
            return true;
        }
    }
}
