/*
 * Stores a null auth token for the token id the Google Drive provider gives for a null argument;
 * the resulting task is returned as this step's task.
 */
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Infrastructure.DataProviders.Google;

namespace NorneDex.Native.Infrastructure.DatabaseUpgrade
{
    internal class DatabaseUpgradeV9 : DatabaseUpgradeBase
    {
        public DatabaseUpgradeV9()
            : base(9)
        {
        }

        protected override Task ExecuteInternalMigrationAsync()
        {
            GoogleDriveDataProvider provider = new GoogleDriveDataProvider();
            return ServiceLocatorCore.ProfileManager.SetAuthTokenAsync(provider.GetTokenId(null), null);
        }
    }
}
