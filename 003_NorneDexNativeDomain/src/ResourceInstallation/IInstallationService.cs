using System.Collections.Generic;
using System.Threading.Tasks;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.FileSystem;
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

        Task<AppPublic> OpenAppAsync(string id, AppParameters parameters = null, bool addToRecents = true);

        Task<HubPublic> OpenHubAsync(string id, bool addToRecents = true);

        /// <summary>
        /// Installs an app package: a zip with app.json at its root and the app's files.
        /// </summary>
        Task<AppPublic> InstallAppPackageAsync(IFile package);

        /// <summary>
        /// Installs a spreadsheet as a new app that the server generates from it.
        /// </summary>
        Task<AppPublic> InstallAppFileAsync(IFile spreadsheet);
    }
}
