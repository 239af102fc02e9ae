using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Services
{
    public class InstallationTests
    {
        [Fact]
        public Task AnInstalledAppKeepsItsDtoAndSpreadsheetUntilDeleted() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var installer = ServiceLocatorCore.InstallationService.GetAppInstaller(AppHost.BudgetAppId);
            var cache = ServiceLocatorCore.CacheService.SecureCache;
            var key = "Installer/" + nameof(AppInstallation) + "/" + AppHost.BudgetAppId;

            var app = await installer.InstallAsync();
            var spreadsheet = await installer.LoadContentAsync();

            Assert.Equal("Budget Planner", app.Name);
            Assert.Equal(app.Id, (await cache.GetObject<AppInstallation>(key)).Dto.Id);
            Assert.Equal(spreadsheet, await cache.Get(key + "/Spreadsheet"));
            Assert.Equal((byte)'P', spreadsheet[0]);

            await installer.DeleteAsync();

            Assert.Null(await cache.GetObject<AppInstallation>(key));
            Assert.Null(await cache.Get(key + "/Spreadsheet"));
            Assert.False(await installer.IsInstalledAsync());
        });
    }
}
