/*
 * Checks that a package app's spreadsheet address can name another app through a {{param}} token,
 * filled from the AppParameters given when its content is loaded. The app is installed under a
 * fresh id, its content is loaded with the budget app's id as the parameter, and it is deleted
 * afterwards.
 */
using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Shared.DTO;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Domain
{
    public class AppParametersTests
    {
        [Fact]
        public Task AnAppsSpreadsheetUrlHasItsParamTokensFilledFromTheParameters() => AppHost.Current.RunAsync(async () =>
        {
            // A package app whose spreadsheet address names the app to take the file from.
            var appId = Guid.NewGuid().ToString();
            var installer = ServiceLocatorCore.InstallationService.GetAppInstaller(appId);
            await installer.InstallPackageAsync(new AppPublic { Id = appId, Name = "Parameters", SpreadsheetUrl = AppHost.Current.ServerUrl + "/files/{{param}}/budget.xlsx" });

            // The token is replaced with the budget app's id, so the file is fetched from
            // /files/<that id>/budget.xlsx on the host server.
            var spreadsheet = await installer.LoadContentAsync(new AppParameters(AppHost.BudgetAppId));

            // An xlsx file is a zip archive and begins with 'P', so this checks that a real
            // workbook arrived.
            Assert.Equal((byte)'P', spreadsheet[0]);
            await installer.DeleteAsync();
        });
    }
}
