/*
 * Generic installer that keeps one Installation record per resource in the secure cache, under
 * "Installer/<installation type name>/<id>". InitializeAsync loads the record once per instance,
 * and every public method calls it first; methods that pass true throw when nothing is installed.
 * Install, update and package install all end in InstallCoreAsync. It replaces the DTO, resets
 * ContentLoaded, registers apps and hubs in the resource cache, runs the subclass hook, saves the
 * record, and announces the change unless a profile sync is running. DeleteAsync removes profile
 * references, cached resources, files, settings and the record, then announces the deletion under
 * the same sync rule.
 */
using NorneDex.Native.Domain.Telemetry;
using static NorneDex.Native.Domain.Telemetry.Events.AppEvents;
using static NorneDex.Native.Domain.Telemetry.Events.HubEvents;
using NorneDex.Native.Domain.Telemetry.Primitives;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;
using NorneDex.Shared.DTO.Client.Apps;
using NorneDex.Shared.Util;
using System;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.ResourceInstallation
{
    public abstract class Installer<TInstallation, TDto> : IInstaller
        where TInstallation : Installation<TDto>, new() 
        where TDto : ResourcePublic
    {
        /// <summary>
        /// After the first load this instance keeps its own Installation, including null, and never
        /// reads the cache again.
        /// </summary>
        private bool _isInitialized;

        protected string Id { get; }
        protected TInstallation Installation { get; private set; }
        /// <summary>
        /// For an AppInstallation with id "42" the key is "Installer/AppInstallation/42".
        /// </summary>
        protected string CacheKey => "Installer/" + typeof(TInstallation).Name + "/" + Id;

        protected Installer(string id)
        {
            Id = id ?? throw new ArgumentNullException(nameof(id));
        }

        protected async Task InitializeAsync(bool throwIfNotInstalled)
        {
            // A null result also counts as initialized, so later calls reuse it without another
            // cache read.
            if (!_isInitialized)
            {
                Installation = await GetInstallationAsync();
                _isInitialized = true;
            }

            // Methods that need an installed resource pass true and get a plain Exception when
            // none exists.
            if (Installation == null && throwIfNotInstalled)
                throw new Exception("Resource not installed");
        }

        protected virtual async Task<TInstallation> GetInstallationAsync()
        {
            // Returns null when no record is stored, which callers treat as not installed.
            return await ServiceLocatorCore.CacheService.SecureCache
                    .GetOrCreateObject(CacheKey, () => default(TInstallation));
        }

        protected Task SaveInstallationAsync()
        {
            // Saving needs a record in memory. InstallCoreAsync creates one before its save.
            if (Installation == null)
                throw new NullReferenceException(nameof(Installation));

            return ServiceLocatorCore.CacheService.SecureCache
                    .InsertObject(CacheKey, Installation);
        }

        protected Task DeleteInstallationAsync()
        {
            return ServiceLocatorCore.CacheService.SecureCache.Invalidate(CacheKey);
        }

        public async Task<TDto> GetAsync()
        {
            await InitializeAsync(true);
            return Installation.Dto;
        }

        public async Task<TDto> FindInstalledAsync()
        {
            await InitializeAsync(false);

            if (Installation == null)
                return default(TDto);

            return Installation.Dto;
        }

        public async Task<bool> IsInstalledAsync()
        {
            await InitializeAsync(false);
            return Installation != null;
        }

        public async Task<bool> IsPackageAsync()
        {
            await InitializeAsync(false);
            return Installation != null && Installation.IsPackage;
        }

        public async Task<TDto> InstallAsync()
        {
            await InitializeAsync(false);
            // An existing installation is returned as it is, without a download, including one
            // installed as a package.
            if (Installation != null)
                return Installation.Dto;

            var dto = await DownloadDto();
            return await InstallCoreAsync(dto, false, false);
        }

        public async Task<TDto> UpdateAsync()
        {
            await InitializeAsync(false);

            // Also works when nothing is installed: InstallCoreAsync creates the record and still
            // runs the update hook.
            var dto = await DownloadDto();
            return await InstallCoreAsync(dto, false, true);
        }

        public async Task<TDto> InstallPackageAsync(TDto dto)
        {
            if (dto == null)
                throw new ArgumentNullException(nameof(dto));

            await InitializeAsync(false);
            // Packages skip the download and use the DTO the caller supplies, and are marked with
            // IsPackage.
            return await InstallCoreAsync(dto, true, false);
        }

        private async Task<TDto> InstallCoreAsync(TDto dto, bool isPackage, bool update)
        {
            await InitializeAsync(false);
            if (Installation == null)
                Installation = new TInstallation();
            Installation.Dto = dto;
            Installation.IsPackage = isPackage;
            // Resetting ContentLoaded makes the content loaders fetch fresh data on the next load
            // or in the hook below.
            Installation.ContentLoaded = false;

            SendTelemetry(Installation.Dto, true);

            // The check compares exact types, so only installers typed on AppPublic or HubPublic
            // register their DTO in the resource cache.
            if (typeof(TDto) == typeof(AppPublic))
                await ServiceLocatorCore.ResourceCacheService.InsertAsync((AppPublic)(object)Installation.Dto);
            if (typeof(TDto) == typeof(HubPublic))
                await ServiceLocatorCore.ResourceCacheService.InsertAsync((HubPublic)(object)Installation.Dto);

            // The hook runs before the save. If it throws, the new DTO stays in memory but the
            // stored record is not updated.
            if (update)
                await UpdateOverrideAsync();
            else
                await InstallOverrideAsync();

            await SaveInstallationAsync();

            // Change messages are not sent while a profile sync is running.
            if (!ServiceLocatorCore.ProfileManager.SyncInProgress)
                ServiceLocatorCore.MessagingManager.Send(new InstallationChangedMessage(Id));

            return Installation.Dto;
        }

        public async Task DeleteAsync()
        {
            await InitializeAsync(false);

            // Remove reference from favorites/recents
            ResourceReference reference = null;
            // Only apps and hubs have profile references to remove. Other resource types skip this
            // step.
            if (typeof(TDto) == typeof(AppPublic))
                reference = AppResource.ReferenceUtil.CreateResourceReference(Id, ResourceType.App);
            if (typeof(TDto) == typeof(HubPublic))
                reference = AppResource.ReferenceUtil.CreateResourceReference(Id, ResourceType.Hub);
            if (reference != null)
            {
                await ServiceLocatorCore.ProfileManager.RemoveFavoriteAsync(reference);
                await ServiceLocatorCore.ProfileManager.RemoveRecentAsync(reference);
            }

            // Delete cached resources including access token
            await ServiceLocatorCore.ResourceCacheService.DeleteAsync(Id);

            // Delete installation
            if (Installation != null)
            {
                // Cleanup of files, settings and the record happens only when something was
                // installed. Telemetry uses the DTO before it is cleared.
                SendTelemetry(Installation.Dto, false);

                await ServiceLocatorCore.ResourceFilesService.DeleteFilesAsync(Id);
                // Passing null clears the stored settings for this id.
                await ServiceLocatorCore.ResourceSettingsService.SetSettingsAsync(Id, null);
                await DeleteOverrideAsync();
                await DeleteInstallationAsync();
                // Clearing the in-memory record lets IsInstalledAsync return false without reading
                // the cache again, because the instance stays initialized.
                Installation = default(TInstallation);
            }

            // The deleted message is sent even when nothing was installed, unless a profile sync
            // is running.
            if (!ServiceLocatorCore.ProfileManager.SyncInProgress)
                ServiceLocatorCore.MessagingManager.Send(new InstallationDeletedMessage(Id));
        }

        protected virtual Task InstallOverrideAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual Task UpdateOverrideAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual Task DeleteOverrideAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// By default the DTO is fetched from the API resources endpoint by id, using a client that
        /// is disposed after the call.
        /// </summary>
        protected virtual async Task<TDto> DownloadDto()
        {
            using (var client = ServiceLocatorCore.ApiClientFactory.Create())
            {
                return await client.Resources[Id].GetAsync<TDto>();
            }
        }

        private void SendTelemetry(TDto dto, bool isInstalling)
        {
            // A debug line such as "AppInstallation installing: 42" is logged on every call, even
            // when dto is null.
            if (isInstalling)
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Debug, typeof(TInstallation).Name + " installing: " + Id);
            else
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Debug, typeof(TInstallation).Name + " deleting: " + Id);

            // Null guard
            if (dto == null)
                return;

            // Create event
            TelemetryEvent telemetryEvent;
            if (isInstalling)
            {
                switch (dto)
                {
                    case AppPublic app: telemetryEvent = new InstallApp(app); break;
                    case HubPublic hub: telemetryEvent = new InstallHub(hub); break;
                    // DTO types other than app and hub only produce the log line and no event.
                    default: telemetryEvent = null; break;
                }
            }
            else
            {
                switch (dto)
                {
                    case AppPublic app: telemetryEvent = new UninstallApp(app); break;
                    case HubPublic hub: telemetryEvent = new UninstallHub(hub); break;
                    default: telemetryEvent = null; break;
                }
            }

            // Send event
            if (telemetryEvent != null)
            {
                ServiceLocatorCore.TelemetryService.TrackEvent(telemetryEvent);
            }
        }

        /// <summary>
        /// Explicit interface versions of install and update that await the same work but drop the
        /// returned DTO.
        /// </summary>
        Task IInstaller.InstallAsync()
        {
            return InstallAsync();
        }

        Task IInstaller.UpdateAsync()
        {
            return UpdateAsync();
        }
    }
}
