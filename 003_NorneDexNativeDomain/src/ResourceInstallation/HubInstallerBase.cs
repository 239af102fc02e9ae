/*
 * Shared content loader for installers whose content is a set of resource ids, held in the
 * resource cache.
 */
using NorneDex.Native.Domain.AppResource;
using NorneDex.Shared.DTO;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.ResourceInstallation
{
    public abstract class HubInstallerBase<TInstallation, TDto> : Installer<TInstallation, TDto>
        where TInstallation : Installation<TDto>, new()
        where TDto : ResourcePublic
    {
        protected HubInstallerBase(string id)
            : base(id)
        {
        }

        protected async Task<List<ResourceCacheEntry>> LoadContentCoreAsync(IEnumerable<string> contentIds, ResourceCacheDownloadMode downloadMode)
        {
            if (contentIds == null)
                throw new ArgumentNullException(nameof(contentIds));

            await InitializeAsync(true);

            List<ResourceCacheEntry> res;
            // The first load after an install downloads with the given mode and saves the flag.
            // Later loads only query the cache until another install or update resets
            // ContentLoaded.
            if (Installation.ContentLoaded)
            {
                res = await ServiceLocatorCore.ResourceCacheService.GetCachedAsync(contentIds);
            }
            else
            {
                res = await ServiceLocatorCore.ResourceCacheService.DownloadAsync(contentIds, downloadMode);
                Installation.ContentLoaded = true;
                await SaveInstallationAsync();
            }

            return res;
        }
    }
}
