/*
 * Defines the hub installation record and the hub installer. A hub's content is the list of app
 * ids in its installed DTO. Loading downloads missing apps, or reads the cache once content is
 * loaded. Updating downloads all apps after the install step has reset the loaded flag.
 */
using NorneDex.Native.Domain.AppResource;
using NorneDex.Shared.DTO;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.ResourceInstallation
{
    public class HubInstallation : Installation<HubPublic>
    {
    }

    public class HubInstaller : HubInstallerBase<HubInstallation, HubPublic>
    {
        public HubInstaller(string id)
            : base(id)
        {
        }
        
        public async Task<List<ResourceCacheEntry>> LoadContentAsync()
        {
            await InitializeAsync(true);
            return await LoadContentCoreAsync(Installation.Dto.AppIds, ResourceCacheDownloadMode.DownloadMissing);
        }
        
        protected override async Task UpdateOverrideAsync()
        {
            await InitializeAsync(true);
            await LoadContentCoreAsync(Installation.Dto.AppIds, ResourceCacheDownloadMode.DownloadAll);
        }
    }
}
