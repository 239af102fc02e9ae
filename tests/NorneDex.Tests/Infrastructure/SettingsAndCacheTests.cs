/*
 * Checks that settings and the secure cache persist across fresh service instances, that the
 * cache's database file is not stored as a plain SQLite file, and that two readers of one app's
 * resource settings keep both of their changes. Each test runs inside AppHost.Current.RunAsync.
 * Each builds a second instance of the service's concrete type with Activator.CreateInstance(type,
 * true), which also reaches non-public constructors, so the read-back comes from storage and not
 * from the first instance's memory.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.Cache;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Shared.DTO;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Infrastructure
{
    public class SettingsAndCacheTests
    {
        [Fact]
        public Task ASettingIsReadBackByANewInstance() => AppHost.Current.RunAsync(() =>
        {
            var settings = ServiceLocatorCore.SettingsService;
            settings.SoftLockedMessage = "Locked for maintenance";

            var newInstance = (ISettingsService)Activator.CreateInstance(settings.GetType(), true);

            Assert.Equal("Locked for maintenance", newInstance.SoftLockedMessage);
            // Clears the message so later tests start without one; this only runs when the
            // assertion above passes.
            settings.SoftLockedMessage = null;
            return Task.CompletedTask;
        });

        [Fact]
        public Task TheSecureCacheReadsBackAfterReopeningAndItsFileIsEncrypted() => AppHost.Current.RunAsync(async () =>
        {
            var cache = ServiceLocatorCore.CacheService;
            await cache.SecureCache.InsertObject("Tests/Credentials", new Credentials("someone", "plain-secret-value"));

            var reopened = (ICacheService)Activator.CreateInstance(cache.GetType(), true);
            Assert.Equal("plain-secret-value", (await reopened.SecureCache.GetObject<Credentials>("Tests/Credentials")).Password);

            // An unencrypted SQLite database begins with the 16 ASCII bytes "SQLite format 3" plus
            // a zero byte, so comparing the first 16 bytes is enough to tell the two apart.
            var header = new byte[16];
            // FileShare.ReadWrite lets the file open while the cache service still holds it.
            using (var file = new FileStream(cache.GetDatabasePath(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                file.ReadExactly(header);
            }

            Assert.NotEqual("SQLite format 3\0", Encoding.ASCII.GetString(header));
        });

        [Fact]
        public Task TwoReadersOfAnAppsSettingsShareThemSoTheChangesOfBothAreKept() => AppHost.Current.RunAsync(async () =>
        {
            var service = ServiceLocatorCore.ResourceSettingsService;
            var opening = service.GetSettingsAsync("Tests/App");
            var evaluation = service.GetSettingsAsync("Tests/App");
            // Both reads are started before either is awaited, so the two readers are in flight
            // together.
            var (counter, status) = (await opening, await evaluation);

            counter.OpenCounter++;
            var counted = service.SetSettingsAsync("Tests/App", counter);
            status.EvaluationStatus = new AppEvaluationStatus { IsEvaluation = true };
            // Each reader changed a different field, and both saves run at once; the assertions
            // below need both changes in the stored object.
            await Task.WhenAll(counted, service.SetSettingsAsync("Tests/App", status));

            var reopened = (ICacheService)Activator.CreateInstance(ServiceLocatorCore.CacheService.GetType(), true);
            // The settings are stored in the secure cache under "ResourceSettings/" followed by
            // the app id.
            var stored = await reopened.SecureCache.GetObject<ResourceSettings>("ResourceSettings/Tests/App");
            Assert.Equal(1, stored.OpenCounter);
            Assert.True(stored.EvaluationStatus.IsEvaluation);
        });
    }
}
