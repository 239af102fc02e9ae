using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;

namespace NorneDex.Native.Infrastructure.AppResource
{
    /// <summary>
    /// The settings the device keeps per resource, in the secure cache under "ResourceSettings/{id}"; a resource without
    /// any gets new ones, and setting null removes them.
    /// </summary>
    internal class ResourceSettingsService : IResourceSettingsService
    {
        private const string KeyPrefix = "ResourceSettings/";

        public Task<ResourceSettings> GetSettingsAsync(string id)
        {
            return ServiceLocatorCore.CacheService.SecureCache.GetOrCreateObject(KeyPrefix + id, () => new ResourceSettings());
        }

        public Task SetSettingsAsync(string id, ResourceSettings settings)
        {
            return settings == null
                ? ServiceLocatorCore.CacheService.SecureCache.Invalidate(KeyPrefix + id)
                : ServiceLocatorCore.CacheService.SecureCache.InsertObject(KeyPrefix + id, settings);
        }
    }
}
