/*
 * Installs apps and keeps their spreadsheet content in the secure cache, under keys derived from
 * the base installer's cache key. LoadContentAsync returns the cached bytes when content was
 * already loaded and the source URL has no "param" placeholders. Otherwise it fills those
 * placeholders with the escaped parameter value, downloads the data, and caches the data and its
 * version. It then marks the installation as loaded. SaveContentAsync stores bytes supplied by the
 * caller in the same way. An update reloads the content, and a delete clears both keys and any
 * pending calculations.
 */
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.Telemetry;
using static NorneDex.Native.Domain.Telemetry.Events.AppEvents;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;
using NorneDex.Shared.Util;
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.ResourceInstallation
{
    public class AppInstaller : Installer<AppInstallation, AppPublic>
    {
        /// <summary>
        /// For an app with id "42" these keys are "Installer/AppInstallation/42/Spreadsheet" and
        /// "Installer/AppInstallation/42/SpreadsheetVersion".
        /// </summary>
        private string SpreadsheetKey => CacheKey + "/Spreadsheet";
        private string SpreadsheetVersionKey => CacheKey + "/SpreadsheetVersion";

        public AppInstaller(string id)
            : base(id)
        {
        }

        public async Task<byte[]> LoadContentAsync(AppParameters parameters = null)
        {
            // Prepare data
            await InitializeAsync(true);
            // Throws through InitializeAsync(true) when the app is not installed, so
            // Installation.Dto is set here.
            var mustacheTemplate = new MustacheTemplate(Installation.Dto.SpreadsheetUrl);
            var mustaches = mustacheTemplate.Mustaches.Where(x => x.Token == "param").ToList();
            // URLs with parameters are never served from the cache, because their content depends
            // on the value passed in.
            var loadFromCache = Installation.ContentLoaded && !mustaches.Any();

            // Load from cache if possible
            byte[] data;
            if (loadFromCache)
            {
                data = await ServiceLocatorCore.CacheService.SecureCache.Get(SpreadsheetKey);
            }
            // Load from source
            else
            {
                foreach (var mustache in mustaches)
                    mustache.Replacement = Uri.EscapeDataString(Convert.ToString(parameters?.Value, CultureInfo.InvariantCulture) ?? "");
                var url = mustacheTemplate.Assemble();
                // The user opens or updates the app, so a source that needs its sign-in asks for it here.
                var download = await ServiceLocatorCore.DataProviderService
                    .DownloadAsync(Installation.Dto.Id, url, nonInteractive: false);

                // Save data to cache
                data = download.Data;
                // The newest download always replaces the cached bytes. A download without a
                // version invalidates the stored version, so GetSpreadsheetVersionAsync returns
                // null instead of an outdated value.
                await ServiceLocatorCore.CacheService.SecureCache.Insert(SpreadsheetKey, data);

                // Update spreadsheet version
                if (download.Version != null)
                    await ServiceLocatorCore.CacheService.SecureCache.InsertObject(SpreadsheetVersionKey, download.Version);
                else
                    await ServiceLocatorCore.CacheService.SecureCache.Invalidate(SpreadsheetVersionKey);

                // Update installation
                Installation.ContentLoaded = true;
                // Saving ContentLoaded lets later plain loads read from the cache instead of
                // downloading.
                await SaveInstallationAsync();
            }

            // Send telemetry
            ServiceLocatorCore.TelemetryService.TrackEvent(new AppDataLoaded(Installation.Dto)
            {
                DataSize = data.Length,
                LoadedFromCache = loadFromCache
            });

            // Telemetry records the size and whether the cache was used before the bytes are
            // returned.
            return data;
        }

        public async Task SaveContentAsync(byte[] data)
        {
            if (data == null)
                throw new ArgumentNullException(nameof(data));

            // Requires an installed app, so content cannot be saved for an app that has no
            // installation record.
            await InitializeAsync(true);

            // Update cache
            await ServiceLocatorCore.CacheService.SecureCache.Insert(SpreadsheetKey, data);

            // Update installation
            Installation.ContentLoaded = true;
            await SaveInstallationAsync();
        }

        public Task<string> GetSpreadsheetVersionAsync()
        {
            // Returns null when no version has been cached, for example after a download without a
            // version.
            return ServiceLocatorCore.CacheService.SecureCache.GetOrCreateObject(SpreadsheetVersionKey, () => (string)null);
        }

        protected override async Task UpdateOverrideAsync()
        {
            await InitializeAsync(true);
            // InstallCoreAsync resets ContentLoaded before calling this hook, so LoadContentAsync
            // downloads fresh data with no parameters.
            await LoadContentAsync();
        }

        protected override async Task DeleteOverrideAsync()
        {
            await ServiceLocatorCore.CacheService.SecureCache.Invalidate(SpreadsheetKey);
            await ServiceLocatorCore.CacheService.SecureCache.Invalidate(SpreadsheetVersionKey);
            // Removes the content, its version and any pending calculations kept for this app id.
            await ServiceLocatorCore.AppCalculationsService.DeletePendingCalculationsAsync(Id);
        }
    }
}
