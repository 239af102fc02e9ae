/*
 * Brings the stored database version up to the current one by running each versioned upgrade step
 * above the stored version, in ascending order, then saving the current version in settings. A
 * stored version of 0 runs no step.
 */
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.DataStore;

namespace NorneDex.Native.Infrastructure.DatabaseUpgrade
{
    internal class DatabaseUpgradeService : IDatabaseUpgradeService
    {
        private const int CurrentDatabaseVersion = 9;

        /// <summary>
        /// False for a stored version of 0 and for any version at or above 9; a stored 6 gives
        /// true.
        /// </summary>
        public bool UpgradeRequired =>
            ServiceLocatorCore.SettingsService.DatabaseVersion > 0 &&
            ServiceLocatorCore.SettingsService.DatabaseVersion < DatabaseUpgradeService.CurrentDatabaseVersion;

        public async Task PerformUpgradeAsync()
        {
            if (ServiceLocatorCore.SettingsService.DatabaseVersion > 0)
            {
                // Each check uses <, so a stored 6 skips V5 and V6 and runs V7, V8 and V9 in that
                // order.
                if (ServiceLocatorCore.SettingsService.DatabaseVersion < 5)
                {
                    await new DatabaseUpgradeV5().ExecuteAsync();
                }

                if (ServiceLocatorCore.SettingsService.DatabaseVersion < 6)
                {
                    await new DatabaseUpgradeV6().ExecuteAsync();
                }

                if (ServiceLocatorCore.SettingsService.DatabaseVersion < 7)
                {
                    await new DatabaseUpgradeV7().ExecuteAsync();
                }

                if (ServiceLocatorCore.SettingsService.DatabaseVersion < 8)
                {
                    await new DatabaseUpgradeV8().ExecuteAsync();
                }

                if (ServiceLocatorCore.SettingsService.DatabaseVersion < 9)
                {
                    await new DatabaseUpgradeV9().ExecuteAsync();
                }
            }

            // Written even when the stored version was 0, so a fresh install is recorded at the
            // current version without running any step.
            ServiceLocatorCore.SettingsService.DatabaseVersion = DatabaseUpgradeService.CurrentDatabaseVersion;
        }
    }
}
