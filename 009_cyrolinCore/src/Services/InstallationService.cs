/*
 * Installs and opens apps, hubs and collections. Per-id installer objects do the actual
 * installing, and installed apps and hubs are read back from the secure cache as stored
 * installation records. An app can come from a zip package that carries app.json, or from a
 * spreadsheet that the API turns into app definitions. In both cases the installer registers the
 * app first, and its files are then stored through the resource files service under the app id.
 * Opening an app installs it and checks offline availability and terms-of-use consent. Only after
 * that does the private overload record it as recent and push its page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using NorneDex.Native.Application;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.FileSystem;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;
using NorneDex.Shared.Util.DeepLinks;
using FileAccess = NorneDex.Native.Domain.FileSystem.FileAccess;

namespace cyrolin.Core.Services
{
    class InstallationService : IInstallationService
    {
        public AppInstaller GetAppInstaller(string id)
        {
            // The null check runs before construction, so a null id fails here rather than inside
            // the installer.
            return new(id ?? throw new ArgumentNullException(nameof(id)));
        }

        public HubInstaller GetHubInstaller(string id)
        {
            return new(id ?? throw new ArgumentNullException(nameof(id)));
        }

        public CollectionInstaller GetCollectionInstaller(string id)
        {
            return new(id ?? throw new ArgumentNullException(nameof(id)));
        }

        public async Task<List<AppPublic>> GetInstalledAppsAsync()
        {
            // Each cached installation record is unwrapped to its DTO. The list follows the
            // cache's order and is empty when nothing is installed.
            return (await ServiceLocatorCore.CacheService.SecureCache.GetAllObjects<AppInstallation>()).Select(x => x.Value.Dto).ToList();
        }

        public async Task<List<HubPublic>> GetInstalledHubsAsync()
        {
            return (await ServiceLocatorCore.CacheService.SecureCache.GetAllObjects<HubInstallation>()).Select(x => x.Value.Dto).ToList();
        }

        public async Task<AppPublic> InstallAppPackageAsync(IFile package)
        {
            if (package == null)
            {
                throw new ArgumentNullException(nameof(package));
            }

            using (var fs = await package.OpenAsync(FileAccess.Read))
            using (var archive = new ZipArchive(fs))
            {
                // The manifest must sit at the archive root under exactly this name; an app.json
                // inside a folder does not match.
                var e = archive.GetEntry("app.json");

                if (e == null)
                {
                    throw new InvalidOperationException("Package doesn't contain app.json");
                }

                var serializer = new JsonSerializer();

                using (var appStream = e.Open())
                using (var streamReader = new StreamReader(appStream))
                using (var jsonReader = new JsonTextReader(streamReader))
                {
                    var app = serializer.Deserialize<AppPublic>(jsonReader);

                    // The app is registered with its installer before any files are stored, so the
                    // manifest's id keys both the installation and the files.
                    await GetAppInstaller(app.Id).InstallPackageAsync(app);

                    // Each entry is stored under its full path inside the archive, app.json
                    // included. For example, images/logo.png in app X's package becomes X's file
                    // images/logo.png.
                    foreach (var entry in archive.Entries)
                    {
                        using (var entryStream = entry.Open())
                        using (var ms = new MemoryStream())
                        {
                            // Entries are buffered fully in memory because InsertFileAsync takes a
                            // byte array.
                            await entryStream.CopyToAsync(ms);

                            await ServiceLocatorCore.ResourceFilesService.InsertFileAsync(app.Id, entry.FullName, ms.ToArray());
                        }
                    }

                    return app;
                }
            }
        }

        public async Task<AppPublic> InstallAppFileAsync(IFile spreadsheet)
        {
            if (spreadsheet == null)
            {
                throw new ArgumentNullException(nameof(spreadsheet));
            }

            byte[] fileContent;

            using (var fs = await spreadsheet.OpenAsync(FileAccess.Read))
            {
                // The whole spreadsheet is read into memory once, because the same bytes go to the
                // API and into the resource store.
                fileContent = await fs.GetBytesFromStreamAsync();
            }

            using (var client = ServiceLocatorCore.ApiClientFactory.Create())
            {
                var request = await client.AppGeneration.GenerateTemporaryAppAsync(fileContent);

                // A fresh GUID becomes the app id, so installing the same spreadsheet twice yields
                // two separate apps. The name drops the extension, so Budget.xlsx gives Budget.
                // SpreadsheetUrl keeps the bare file name, which is also the name the spreadsheet
                // bytes are stored under below.
                var app = new AppPublic
                {
                    Id = Guid.NewGuid().ToString(),
                    Name = Path.GetFileNameWithoutExtension(spreadsheet.Name),
                    SpreadsheetUrl = spreadsheet.Name,
                    CardDefinitions = request.CardDefinitions,
                    AppDefinitions = request.AppDefinitions,
                    Configuration = request.Configuration,
                };

                await GetAppInstaller(app.Id).InstallPackageAsync(app);

                await ServiceLocatorCore.ResourceFilesService.InsertFileAsync(app.Id, spreadsheet.Name, fileContent);

                return app;
            }
        }

        public async Task<AppPublic> OpenAppAsync(string id, AppParameters? parameters = null, bool addToRecents = true)
        {
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            // Installation runs on every open, and the installed app's flags decide the rest of
            // the flow.
            var app = await ServiceLocatorCore.InstallationService.GetAppInstaller(id).InstallAsync();

            // An app that is not available offline is never opened in place. The user may only be
            // sent to its browser version, and the app is still returned.
            if (app.IsAvailableOffline == false)
            {
                var result = await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.DisableOfflineModeTitle, Strings.DisableOfflineModeText, Strings.OpenBrowser, Strings.Cancel);

                if (result == MessageDialogResult.OptionOne)
                {
                    var deepLink = new AppDeepLink(id);
                    await Xamarin.Essentials.Browser.OpenAsync(deepLink.BuildPortalClientUrl());
                }

                return app;
            }

            // With no terms-of-use URL the app opens directly. Otherwise a stored consent must
            // match both the app id and the exact current URL, so a changed URL needs consent
            // again.
            if (string.IsNullOrWhiteSpace(app.TermsOfUseUrl))
            {
                await OpenAppAsync(app, parameters, addToRecents);
            }
            else
            {
                var consents = await ServiceLocatorCore.ProfileManager.GetTermsOfUseConsentsAsync();

                if (consents.Any(consent => consent.AppId.ToString() == app.Id && consent.Url == app.TermsOfUseUrl))
                {
                    await OpenAppAsync(app, parameters, addToRecents);
                }
                else
                {
                    // Without consent, the terms page gets the same parameters and recents flag,
                    // and nothing is added to recents at this point.
                    ServiceLocator.NavigationService.ContentPush(new AppTermsOfUsePageViewModel(app, parameters, addToRecents));
                }
            }

            return app;
        }

        /// <summary>
        /// Final step shared by every path that opens an app after its checks have passed.
        /// </summary>
        private async Task OpenAppAsync(AppPublic app, AppParameters? parameters = null, bool addToRecents = true)
        {
            if (app is null)
            {
                throw new ArgumentNullException(nameof(app));
            }

            if (addToRecents)
            {
                // Recents are updated before navigation, so the app is recorded even if pushing
                // its page fails.
                await ServiceLocatorCore.ProfileManager.AddRecentAsync(ReferenceUtil.CreateReference(app));
            }

            // Failures while building or pushing the page are logged, not thrown, so callers still
            // receive the app.
            try
            {
                ServiceLocator.NavigationService.ContentPush(new Legacy.FormMainPageViewModel(app, parameters));
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, nameof(OpenAppAsync), ex);
            }
        }

        public async Task<HubPublic> OpenHubAsync(string id, bool addToRecents = true)
        {
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            // Hubs go straight from install to opening, without the offline and consent checks
            // that apps get.
            var hub = await ServiceLocatorCore.InstallationService.GetHubInstaller(id).InstallAsync();

            if (addToRecents)
            {
                await ServiceLocatorCore.ProfileManager.AddRecentAsync(ReferenceUtil.CreateReference(hub));
            }

            try
            {
                ServiceLocator.NavigationService.ContentPush(new ViewModels.Pages.HubPageViewModel(hub.Id));
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, nameof(OpenHubAsync), ex);
            }

            return hub;
        }

        public Task OpenCollectionAsync(string id)
        {
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            // Collections are not installed first. The page is pushed synchronously with a null
            // second argument, and an already completed task is returned.
            ServiceLocator.NavigationService.ContentPush(new ViewModels.Pages.CollectionPageViewModel(id, null));

            return Task.CompletedTask;
        }
    }
}
