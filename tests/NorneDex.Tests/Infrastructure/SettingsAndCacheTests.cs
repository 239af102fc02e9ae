using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Cache;
using NorneDex.Native.Domain.MessageDialog;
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

            var header = new byte[16];
            using (var file = new FileStream(cache.GetDatabasePath(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                file.ReadExactly(header);
            }

            Assert.NotEqual("SQLite format 3\0", Encoding.ASCII.GetString(header));
        });
    }
}
