/*
 * Keeps server resources in the secure cache and hands them out by id. Reads go straight to the
 * cache. DownloadAsync works out which ids still need the server, stores each result under its own
 * key, then reads the whole id list back, so callers get cached and fresh entries in one list.
 * Every write or delete also sends a ResourceCacheChangedMessage to subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Infrastructure.AppResource
{
    /// <summary>
    /// The apps and hubs the device keeps for its cards and collections, in the secure cache under "ResourceCache/{id}";
    /// missing ones are fetched from the server in one batch.
    /// </summary>
    internal class ResourceCacheService : IResourceCacheService
    {
        private const string KeyPrefix = "ResourceCache/";

        public async Task<IEnumerable<ResourceCacheEntry>> GetAllEntriesAsync()
        {
            // Returns every ResourceCacheEntry the secure cache holds, taking the Value of each
            // returned pair; the key prefix plays no part here.
            return (await ServiceLocatorCore.CacheService.SecureCache.GetAllObjects<ResourceCacheEntry>()).Select(x => x.Value).ToList();
        }

        public Task<ResourceCacheEntry> GetCachedAsync(string id)
        {
            return ServiceLocatorCore.CacheService.SecureCache.GetObject<ResourceCacheEntry>(KeyPrefix + id);
        }

        public async Task<List<ResourceCacheEntry>> GetCachedAsync(IEnumerable<string> ids)
        {
            var entries = new List<ResourceCacheEntry>();
            foreach (var id in ids)
            {
                // Ids are read one after another. An id with no entry yields null and is left out,
                // so the result can be shorter than ids, and a repeated id gives a repeated entry.
                var entry = await GetCachedAsync(id);
                if (entry != null)
                {
                    entries.Add(entry);
                }
            }

            return entries;
        }

        public async Task<List<ResourceCacheEntry>> DownloadAsync(IEnumerable<string> ids, ResourceCacheDownloadMode downloadMode)
        {
            var idList = ids.ToList();
            // With DownloadAll the cache is not read, so every id is fetched again, even a cached
            // one.
            var cached = downloadMode == ResourceCacheDownloadMode.DownloadAll ? null : await GetCachedAsync(idList);
            // Otherwise only uncached ids go to the server, and Except also drops duplicates.
            // Example: ids a, b and c with only a cached gives b and c.
            var toDownload = cached == null ? idList : idList.Except(cached.Select(x => x.Dto.Id)).ToList();
            if (!toDownload.Any())
            {
                return cached ?? new List<ResourceCacheEntry>();
            }

            List<TypedResourcePublic> resources;
            using (var client = ServiceLocatorCore.ApiClientFactory.Create())
            {
                // A response with no Resources list counts as empty, and the client is disposed
                // once the batch call returns.
                resources = (await client.Resources.GetResourcesBatch2Async(toDownload)).Resources ?? new List<TypedResourcePublic>();
            }

            // Downloaded entries take their type from the resource itself, not from a caller.
            var downloaded = resources.Select(x => new ResourceCacheEntry { Dto = x, Type = x.Type }).ToList();
            foreach (var entry in downloaded)
            {
                await ServiceLocatorCore.CacheService.SecureCache.InsertObject(KeyPrefix + entry.Dto.Id, entry);
            }

            ServiceLocatorCore.MessagingManager.Send(new ResourceCacheChangedMessage(downloaded));

            // The result is read back from the cache rather than built from downloaded, so it
            // follows the order of ids, and an id the server did not return is missing. In the
            // example, if the server sends only b, the result is a, b.
            return await GetCachedAsync(idList);
        }

        public Task InsertAsync(AppPublic app) => InsertAsync(app, ResourceType.App);

        public Task InsertAsync(HubPublic hub) => InsertAsync(hub, ResourceType.Hub);

        public async Task DeleteAsync(string id)
        {
            await ServiceLocatorCore.CacheService.SecureCache.Invalidate(KeyPrefix + id);
            // The message is sent whether or not an entry existed for the id.
            ServiceLocatorCore.MessagingManager.Send(new ResourceCacheChangedMessage(deleted: new[] { id }));
        }

        private async Task InsertAsync(ResourcePublic resource, ResourceType type)
        {
            if (resource == null)
            {
                throw new ArgumentNullException(nameof(resource));
            }

            var entry = new ResourceCacheEntry { Dto = resource, Type = type };
            await ServiceLocatorCore.CacheService.SecureCache.InsertObject(KeyPrefix + resource.Id, entry);

            // An opened app is told of as a resource, which the app registers as its link; the kept entry stays an app
            // for the cards and menus that open it.
            var changed = type == ResourceType.App ? new ResourceCacheEntry { Dto = resource, Type = ResourceType.Resource } : entry;
            ServiceLocatorCore.MessagingManager.Send(new ResourceCacheChangedMessage(new[] { changed }));
        }
    }
}
