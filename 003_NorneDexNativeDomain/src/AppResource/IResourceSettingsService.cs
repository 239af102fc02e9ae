using System.Threading.Tasks;

namespace NorneDex.Native.Domain.AppResource
{
    /// <summary>
    /// The settings the device keeps per resource.
    /// </summary>
    public interface IResourceSettingsService
    {
        Task<ResourceSettings> GetSettingsAsync(string id);

        Task SetSettingsAsync(string id, ResourceSettings settings);
    }
}
