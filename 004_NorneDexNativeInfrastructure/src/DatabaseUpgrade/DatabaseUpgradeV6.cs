/*
 * Moves app and hub data from the old secure-cache layout into the resource cache, the installer
 * records and the resource files store. The app and hub index lists are read first; then each app,
 * each hub and finally the files of every package entry are copied one by one. The read and write
 * stopwatches time each store access, and an entry's failure is counted without stopping the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Shared.DTO;
using SQLite;

namespace NorneDex.Native.Infrastructure.DatabaseUpgrade
{
    internal class DatabaseUpgradeV6 : DatabaseUpgradeBase
    {
        public DatabaseUpgradeV6()
            : base(6)
        {
        }

        protected override async Task ExecuteInternalMigrationAsync()
        {
            this.swQuery.Start();
            // The factory lambdas supply empty lists when an index is missing, so a cache without
            // one migrates nothing for it.
            List<AppRepositoryAppEntry> apps = await ServiceLocatorCore.CacheService.SecureCache.GetOrCreateObject<List<AppRepositoryAppEntry>>("AppRepository/Apps", () => new List<AppRepositoryAppEntry>());
            List<AppRepositoryHubEntry> hubs = await ServiceLocatorCore.CacheService.SecureCache.GetOrCreateObject<List<AppRepositoryHubEntry>>("AppRepository/Hubs", () => new List<AppRepositoryHubEntry>());
            this.swQuery.Stop();

            // Apps.
            foreach (AppRepositoryAppEntry entry in apps)
            {
                try
                {
                    this.swRead.Start();
                    AppPublic app = await ServiceLocatorCore.CacheService.SecureCache.GetObject<AppPublic>("AppRepository/Apps/" + entry.Id);
                    this.swRead.Stop();

                    this.swWrite.Start();
                    await ServiceLocatorCore.ResourceCacheService.InsertAsync(app);
                    this.swWrite.Stop();

                    // Only apps whose sheet was loaded get an installation record, marked
                    // ContentLoaded; for id 42 the spreadsheet bytes under "42_spreadsheet" are
                    // copied to "Installer/AppInstallation/42/Spreadsheet", next to the record at
                    // "Installer/AppInstallation/42".
                    if (entry.SheetLoaded)
                    {
                        this.swRead.Start();
                        byte[] spreadsheet = await ServiceLocatorCore.CacheService.SecureCache.Get(entry.Id + "_spreadsheet");
                        this.swRead.Stop();

                        AppInstallation installation = new AppInstallation
                        {
                            Dto = app,
                            IsPackage = entry.IsPackage,
                            ContentLoaded = true,
                        };

                        this.swWrite.Start();
                        await ServiceLocatorCore.CacheService.SecureCache.InsertObject("Installer/" + typeof(AppInstallation).Name + "/" + entry.Id, installation);
                        await ServiceLocatorCore.CacheService.SecureCache.Insert("Installer/" + typeof(AppInstallation).Name + "/" + entry.Id + "/Spreadsheet", spreadsheet);
                        this.swWrite.Stop();
                    }

                    this.RegisterSingleMigrationSucceeded();
                }
                catch (Exception)
                {
                    // Stops both timers so a throw mid-read or mid-write does not leave one
                    // running into the next entry's timing.
                    this.swRead.Stop();
                    this.swWrite.Stop();

                    this.RegisterSingleMigrationFailed();
                }
            }

            // Hubs.
            foreach (AppRepositoryHubEntry entry in hubs)
            {
                try
                {
                    this.swRead.Start();
                    HubPublic hub = await ServiceLocatorCore.CacheService.SecureCache.GetObject<HubPublic>("AppRepository/Hubs/" + entry.Id);
                    this.swRead.Stop();

                    this.swWrite.Start();
                    await ServiceLocatorCore.ResourceCacheService.InsertAsync(hub);
                    this.swWrite.Stop();

                    // Hubs get an installation record only when their objects were loaded; unlike
                    // apps, no extra content is copied.
                    if (entry.ObjectsLoaded)
                    {
                        HubInstallation installation = new HubInstallation
                        {
                            Dto = hub,
                            IsPackage = entry.IsPackage,
                            ContentLoaded = true,
                        };

                        this.swWrite.Start();
                        await ServiceLocatorCore.CacheService.SecureCache.InsertObject("Installer/" + typeof(HubInstallation).Name + "/" + entry.Id, installation);
                        this.swWrite.Stop();
                    }

                    this.RegisterSingleMigrationSucceeded();
                }
                catch (Exception)
                {
                    this.swRead.Stop();
                    this.swWrite.Stop();

                    this.RegisterSingleMigrationFailed();
                }
            }

            // Resource package files.
            List<AppRepositoryEntry> packageResources = apps.Concat<AppRepositoryEntry>(hubs).Where(x => x.IsPackage).ToList();

            // Package entries from both lists are handled after all apps and hubs, so an app or
            // hub that failed above still has its files copied here.
            foreach (AppRepositoryEntry entry in packageResources)
            {
                try
                {
                    string prefix;
                    // The prefix depends on the entry's concrete type; an entry of neither type is
                    // skipped without being counted.
                    if (entry is AppRepositoryAppEntry)
                    {
                        prefix = "AppRepository/Apps/" + entry.Id + "/files/";
                    }
                    else if (entry is AppRepositoryHubEntry)
                    {
                        prefix = "AppRepository/Hubs/" + entry.Id + "/files/";
                    }
                    else
                    {
                        continue;
                    }

                    IReadOnlyCollection<string> files;

                    this.swRead.Start();
                    // Scans every key in the secure cache and keeps those under the prefix with
                    // the prefix cut off; for id 42, "AppRepository/Apps/42/files/icon.png" yields
                    // the name "icon.png".
                    files = (await ServiceLocatorCore.CacheService.SecureCache.GetAllKeys()).Where(x => x.StartsWith(prefix)).Select(x => x.Substring(prefix.Length)).ToList();
                    this.swRead.Stop();

                    foreach (string name in files)
                    {
                        byte[] data;

                        this.swRead.Start();
                        data = await ServiceLocatorCore.CacheService.SecureCache.Get(prefix + name);
                        this.swRead.Stop();

                        this.swWrite.Start();
                        await ServiceLocatorCore.ResourceFilesService.InsertFileAsync(entry.Id, name, data);
                        this.swWrite.Stop();
                    }
                }
                catch (Exception)
                {
                    this.swRead.Stop();
                    this.swWrite.Stop();

                    // One failure is counted for the whole entry, and files already copied for it
                    // stay copied; a fully copied package registers no success in this loop.
                    this.RegisterSingleMigrationFailed();
                }
            }
        }
    }
}
