/*
 * Serves built-in collections (favorites, recents, own resources, own hubs and team hubs), each
 * identified by a fixed id. Their contents come from the profile rather than from a downloaded
 * DTO. LoadContentAsync reads the resource ids for the collection from the profile, fetches the
 * entries through the hub base loader, and then sorts them in a way that depends on the
 * collection. An update refreshes the relevant profile data first and then loads everything. A
 * collection that was never saved counts as installed with its content already loaded.
 */
using NorneDex.Native.Domain.AppResource;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.ResourceInstallation
{
    public class CollectionInstaller : HubInstallerBase<CollectionInstallation, ResourcePublic>
    {
        /// <summary>
        /// These are the only ids handled. Any other id makes GetContentIdsAsync throw
        /// KeyNotFoundException.
        /// </summary>
        public const string FavoritesId = "c7ebf16d-48af-46a5-94f0-d03e6ad8eff1";
        public const string RecentsId = "2d6704fa-4c2c-4561-ad3b-55e2a47ec553";
        public const string MyResourcesId = "1be7a837-a568-4765-966c-9143b314b852";
        public const string MyHubsId = "a163c5e2-2514-4fb8-b253-18961c4e967d";
        public const string TeamHubsId = "701a4d0f-849c-4961-b473-a01960c5699d";

        public CollectionInstaller(string id)
            : base(id)
        {
        }

        public async Task<List<ResourceCacheEntry>> LoadContentAsync()
        {
            var contentIds = await GetContentIdsAsync();
            // A collection that was never installed starts with ContentLoaded set to true, so this
            // reads the cache. It downloads only after an install or update has reset the flag.
            var contentEntries = await LoadContentCoreAsync(contentIds, ResourceCacheDownloadMode.DownloadMissing);
            return SortContentEntries(contentEntries);
        }

        protected override async Task UpdateOverrideAsync()
        {
            // Favorites and recents need no refresh here. Unknown ids pass through this switch and
            // fail later in GetContentIdsAsync.
            switch (Id)
            {
                case MyResourcesId:
                case MyHubsId:
                    await ServiceLocatorCore.ProfileManager.RefreshMyResourcesAsync();
                    break;
                case TeamHubsId:
                    await ServiceLocatorCore.ProfileManager.RefreshTeamsAsync();
                    break;
                case FavoritesId:
                case RecentsId:
                    break;
            }

            var contentIds = await GetContentIdsAsync();
            // InstallCoreAsync has just reset ContentLoaded, so every referenced resource is
            // downloaded and the flag is set again.
            await LoadContentCoreAsync(contentIds, ResourceCacheDownloadMode.DownloadAll);
        }

        private async Task<List<string>> GetContentIdsAsync()
        {
            IResourceReference[] references;
            switch (Id)
            {
                case FavoritesId:
                    references = await ServiceLocatorCore.ProfileManager.GetFavoritesAsync();
                    break;
                case RecentsId:
                    references = await ServiceLocatorCore.ProfileManager.GetRecentsAsync().ConfigureAwait(false);
                    break;
                case MyResourcesId:
                case MyHubsId:
                    references = await ServiceLocatorCore.ProfileManager.GetMyResourcesAsync();
                    // My hubs reuses the own-resources list and keeps only the hub references.
                    if (Id == MyHubsId)
                    {
                        references = references
                            .Where(x => x.ResourceType == ResourceType.Hub)
                            .ToArray();
                    }
                    break;
                case TeamHubsId:
                    // Hub entries are deduplicated across teams before they become references. Two
                    // teams that both list hub "h1" produce one reference.
                    references = (await ServiceLocatorCore.ProfileManager.GetTeamsAsync())
                        .SelectMany(x => x.Hubs)
                        .Distinct()
                        .Select(x => ReferenceUtil.CreateResourceReference(x, ResourceType.Hub))
                        .ToArray();
                    break;
                default:
                    throw new KeyNotFoundException("Collection not found: " + Id);
            }

            // The ids keep the order the profile returned them in.
            return references.Select(x => x.ResourceId).ToList();
        }

        private List<ResourceCacheEntry> SortContentEntries(List<ResourceCacheEntry> entries)
        {
            if (entries == null)
                throw new ArgumentNullException(nameof(entries));

            // Favorites, recents and any other id keep the order of the returned entries.
            switch (Id)
            {
                case FavoritesId:
                    break; // No sort, keep original order joined by content identifiers
                case MyResourcesId:
                case MyHubsId:
                    // Newest first. An entry that was never updated is ordered by its creation
                    // time.
                    entries = entries.OrderByDescending(x => x.Dto.UpdatedAt ?? x.Dto.CreatedAt).ToList();
                    break;
                case TeamHubsId:
                    // Sorted alphabetically by name, ignoring case.
                    entries = entries.OrderBy(x => x.Dto.Name, StringComparer.OrdinalIgnoreCase).ToList();
                    break;
            }

            return entries;
        }

        protected override async Task<CollectionInstallation> GetInstallationAsync()
        {
            var installation = await base.GetInstallationAsync();
            if (installation == null)
            {
                // With no saved record, the collection is treated as installed with its content
                // loaded, so IsInstalledAsync returns true and loads read from the cache.
                installation = new CollectionInstallation { ContentLoaded = true };
            }

            return installation;
        }

        protected override Task<ResourcePublic> DownloadDto()
        {
            // Collections have no server DTO, so installing or updating stores a null Dto.
            // SendTelemetry then logs without tracking an event.
            return Task.FromResult<ResourcePublic>(null);
        }
    }
}
