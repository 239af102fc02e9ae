/*
 * Checks how installed apps are stored and what happens when a spreadsheet file is opened. The
 * first test installs the budget app and finds its DTO and spreadsheet bytes in the secure cache
 * until deleting the app clears both. The second test writes a temporary xlsx file and opens it
 * twice. Opened while signed out, it shows an error dialog. Opened while signed in, it becomes an
 * installed app whose favourite is synced to the server.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Infrastructure.FileSystem;
using NorneDex.Tests.Host;
using NorneDex.Tests.Spreadsheets;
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
            // The DTO is expected under this key, and the spreadsheet bytes under the same key
            // plus "/Spreadsheet".
            var key = "Installer/" + nameof(AppInstallation) + "/" + AppHost.BudgetAppId;

            var app = await installer.InstallAsync();
            var spreadsheet = await installer.LoadContentAsync();

            Assert.Equal("Budget Planner", app.Name);
            Assert.Equal(app.Id, (await cache.GetObject<AppInstallation>(key)).Dto.Id);
            Assert.Equal(spreadsheet, await cache.Get(key + "/Spreadsheet"));
            // An xlsx file is a ZIP archive, and every ZIP archive begins with "PK", so the first
            // byte is 'P'.
            Assert.Equal((byte)'P', spreadsheet[0]);

            await installer.DeleteAsync();

            Assert.Null(await cache.GetObject<AppInstallation>(key));
            Assert.Null(await cache.Get(key + "/Spreadsheet"));
            Assert.False(await installer.IsInstalledAsync());
        });

        [Fact]
        public Task AnOpenedSpreadsheetShowsTheServersErrorSignedOutAndElseBecomesAnAppThatStaysAfterASync() => AppHost.Current.RunAsync(async () =>
        {
            // A unique name for each run, so the Single match on SpreadsheetUrl below can only
            // find this run's app.
            var path = Path.Combine(Path.GetTempPath(), "Loan-" + Guid.NewGuid().ToString("N") + ".xlsx");
            File.WriteAllBytes(path, SpreadsheetFiles.Create(true, workbook =>
            {
                var sheet = workbook.CreateSheet("Loan");
                sheet.Cell("A1").SetCellValue("Amount");
                sheet.Cell("B1").SetCellValue(1000);
            }));
            var file = new FileAdapter(new PCLStorage.FileSystemFile(path));
            // Signed out, so the first activation below fails with the server's error.
            await ServiceLocatorCore.AccountService.LogOutAsync();

            var shown = AppHost.DialogCount;
            var signedOut = ServiceLocatorCore.DeepLinkManager.ProcessFileActivationAsync(file);
            // Answers the first dialog shown after the count, passing null, and checks that its
            // title is the error title.
            Assert.Equal(Strings.Error, (await AppHost.AnswerDialogAsync(shown, null)).Title);
            await signedOut;

            await AppHost.SignInAsync();
            // Waits until the form page shows the app made from this file; the app's
            // SpreadsheetUrl is the bare file name.
            await AppHost.OpenPastUnsavedValuesAsync(() => ServiceLocatorCore.DeepLinkManager.ProcessFileActivationAsync(file),
                () => (AppHost.CurrentPage as cyrolin.Core.Legacy.FormMainPageViewModel)?.Context.App.SpreadsheetUrl == Path.GetFileName(path));
            var app = (await ServiceLocatorCore.InstallationService.GetInstalledAppsAsync()).Single(x => x.SpreadsheetUrl == Path.GetFileName(path));
            // Its favourite is kept on the server too, so it doesn't hold up the syncs that follow.
            var favourite = ReferenceUtil.CreateReference(app);
            await ServiceLocatorCore.ProfileManager.AddFavoriteAsync(favourite);
            // Sync(true) runs now so the favourite reaches the server before the check below.
            await ServiceLocatorCore.ProfileManager.Sync(true);

            Assert.True(await ServiceLocatorCore.InstallationService.GetAppInstaller(app.Id).IsInstalledAsync());
            using var client = ServiceLocatorCore.ApiClientFactory.Create();
            Assert.Contains(favourite, await client.User.Favorites.GetAsync());
            // Removes the favourite so it does not show up in later tests' favourite lists.
            await ServiceLocatorCore.ProfileManager.RemoveFavoriteAsync(favourite);
        });
    }
}
