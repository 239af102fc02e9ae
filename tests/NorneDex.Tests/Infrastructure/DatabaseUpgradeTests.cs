/*
 * Checks the database upgrade from version 7: a value stored in the secure cache beforehand must
 * still be readable after PerformUpgradeAsync raises the version to 9 and UpgradeRequired turns
 * false.
 */
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Infrastructure
{
    public class DatabaseUpgradeTests
    {
        [Fact]
        public Task AnOldDatabaseIsUpgradedToVersion9AndStaysReadable() => AppHost.Current.RunAsync(async () =>
        {
            await ServiceLocatorCore.CacheService.SecureCache.InsertObject("Tests/BeforeUpgrade", new Credentials("kept", "kept"));
            // Setting the recorded version to 7 is what makes an upgrade required.
            ServiceLocatorCore.SettingsService.DatabaseVersion = 7;
            Assert.True(ServiceLocatorCore.DatabaseUpgradeService.UpgradeRequired);

            await ServiceLocatorCore.DatabaseUpgradeService.PerformUpgradeAsync();

            Assert.Equal(9, ServiceLocatorCore.SettingsService.DatabaseVersion);
            Assert.False(ServiceLocatorCore.DatabaseUpgradeService.UpgradeRequired);
            // The credentials written before the upgrade read back unchanged.
            Assert.Equal("kept", (await ServiceLocatorCore.CacheService.SecureCache.GetObject<Credentials>("Tests/BeforeUpgrade")).Username);
        });
    }
}
