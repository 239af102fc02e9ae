using System.Collections.Generic;
using System.Threading.Tasks;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Domain.AppResource
{
    /// <summary>
    /// The apps and hubs the device keeps, with the download of those it lacks.
    /// </summary>
    public interface IResourceCacheService
    {
        Task<IEnumerable<ResourceCacheEntry>> GetAllEntriesAsync();

        Task<ResourceCacheEntry> GetCachedAsync(string id);

        Task<List<ResourceCacheEntry>> GetCachedAsync(IEnumerable<string> ids);

        Task<List<ResourceCacheEntry>> DownloadAsync(IEnumerable<string> ids, ResourceCacheDownloadMode downloadMode);

        Task InsertAsync(AppPublic app);

        Task InsertAsync(HubPublic hub);

        Task DeleteAsync(string id);
    }
}
