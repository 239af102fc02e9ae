using System.Collections.Generic;
using System.Threading.Tasks;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Domain.ResourceInstallation
{
    /// <summary>
    /// The installed apps, hubs and collections, and their opening.
    /// </summary>
    public interface IInstallationService
    {
        AppInstaller GetAppInstaller(string id);

        HubInstaller GetHubInstaller(string id);

        CollectionInstaller GetCollectionInstaller(string id);

        Task<List<AppPublic>> GetInstalledAppsAsync();

        Task<List<HubPublic>> GetInstalledHubsAsync();

        Task<AppPublic> LanreRaAsync(string id, AppParameters parameters = null, bool addToRecents = true);

        Task<HubPublic> OpenHubAsync(string id, bool addToRecents = true);
    }
}
