using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.DataProviders;
using NorneDex.Native.Domain.Resources;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Infrastructure
{
    public class DataProviderTests
    {
        private const string GoogleDriveSalesAppId = "87d6f4b4-df19-4501-be55-8f5315a5cd8f";

        [Fact]
        public Task TheDefaultProviderDownloadsAUrlWithItsETagAsVersion() => AppHost.Current.RunAsync(async () =>
        {
            var url = AppHost.Current.ServerUrl + "/files/" + AppHost.BudgetAppId + "/budget.xlsx";

            var download = await ServiceLocatorCore.DataProviderService.DownloadAsync(AppHost.BudgetAppId, url, true);

            Assert.Equal((byte)'P', download.Data[0]);
            Assert.False(string.IsNullOrEmpty(download.Version));
            Assert.Equal(download.Version, await ServiceLocatorCore.DataProviderService.DownloadVersionAsync(AppHost.BudgetAppId, url, true));
        });

        [Fact]
        public Task TheDropboxProviderReadsItsFolderWithTheStoredToken() => AppHost.Current.RunAsync(async () =>
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            Environment.SetEnvironmentVariable("NORNEDEX_DROPBOX_DIR", folder);
            File.WriteAllBytes(Path.Combine(folder, "sheet.xlsx"), new byte[] { 1, 2, 3 });
            var provider = (IOAuthDataProvider)ServiceLocatorCore.DataProviderFactory.GetDataProvider("dropbox:/sheet.xlsx");

            // Without a token a download that may not ask the user is cancelled.
            await Assert.ThrowsAsync<OperationCanceledException>(() => ServiceLocatorCore.DataProviderService.DownloadAsync("app", "dropbox:/sheet.xlsx", true));

            await ServiceLocatorCore.ProfileManager.SetAuthTokenAsync(provider.GetTokenId("/sheet.xlsx"), "dropbox-token");
            var download = await ServiceLocatorCore.DataProviderService.DownloadAsync("app", "dropbox:/sheet.xlsx", true);

            Assert.Equal(new byte[] { 1, 2, 3 }, download.Data);
            Assert.False(string.IsNullOrEmpty(download.Version));
        });

        [Fact]
        public Task AListRowEditFindsTheDynamicSheetTokenKeptForAFile() => AppHost.Current.RunAsync(async () =>
        {
            var provider = (IOAuthDataProvider)ServiceLocatorCore.DataProviderFactory.GetDataProvider("ds:query-1");
            Assert.Null(await ServiceLocatorCore.ProfileManager.GetAuthTokenAsync(provider.GetTokenId(null)));

            await ServiceLocatorCore.ProfileManager.SetAuthTokenAsync(provider.GetTokenId("query-1"), "ds-token");

            // The edit asks for the provider's first token, naming no file.
            Assert.Equal("ds-token", await ServiceLocatorCore.ProfileManager.GetAuthTokenAsync(provider.GetTokenId(null)));
            Assert.Null(await ServiceLocatorCore.ProfileManager.GetAuthTokenAsync(provider.GetTokenId("query-2")));
        });

        /// <summary>
        /// The Sales Report apps whose source's sign-in sends the page to an address no app takes: Dynamic Sheets (its
        /// query's result: Orders 42, Revenue 12600, the average order =B2/B1 300), Salesforce (through Dynamic Sheets)
        /// and Dropbox (seed/dropbox). Opened with no sign-in to the source, the app shows the sign-in page in its own
        /// page, which catches the callback, and shows the values of its file; the browser is not asked.
        /// </summary>
        [Theory]
        [InlineData(AppHost.SalesAppId, "ds:" + AppHost.SalesAppId, 42, 12600, 300)]
        [InlineData("f3c52ee8-f3d7-45e6-87c5-806c8d3939f2", "ds-salesforce:", 16, 5600, 350)]
        [InlineData("42533939-d3fc-4796-a6b8-996cdf469812", "dropbox:", 5, 1000, 200)]
        public Task AnAppWhoseSourceSignsInOnItsOwnPageOpensWithItsValues(string appId, string url, double orders, double revenue, double average) => AppHost.Current.RunAsync(async () =>
        {
            Environment.SetEnvironmentVariable("NORNEDEX_DROPBOX_DIR", Path.Combine(AppHost.RepositoryRoot, "stubs", "Server", "seed", "dropbox"));
            await AppHost.SignInAsync();
            var provider = (IOAuthDataProvider)ServiceLocatorCore.DataProviderFactory.GetDataProvider(url);
            await ServiceLocatorCore.ProfileManager.SetAuthTokenAsync(provider.GetTokenId(appId), null);
            var asked = Xamarin.Essentials.StandInDevice.Requests.Count;

            var app = await AppHost.OpenAppAsync(appId);

            Assert.Empty(Xamarin.Essentials.StandInDevice.Requests.Skip(asked));
            var outputs = app.Children[0].ExcelContent.GetElements<OutputFieldViewModel>();
            Assert.Equal(new[] { orders, revenue, average }.Zip(outputs, (value, output) => output.ValueFormatter.FormatValue(value, false)), outputs.Select(x => x.Value.Text));
            // The phone forgets the sign-in again, as the other tests expect of it.
            await ServiceLocatorCore.ProfileManager.SetAuthTokenAsync(provider.GetTokenId(appId), null);
        });

        /// <summary>
        /// The Sales Report apps whose spreadsheet lies in Google Drive, OneDrive and a work drive (Microsoft Graph), each
        /// file with orders and revenue of its own (seed/googledrive, seed/drives). Opened with no sign-in to its drive,
        /// the app signs in through the browser at the drive's sign-in service, which the phone's host mapping leads to
        /// the server stand-in, and shows the values of its file.
        /// </summary>
        [Theory]
        [InlineData(GoogleDriveSalesAppId, "googledrive:sales-report.xlsx", "https://accounts.google.com/o/oauth2/auth?", 10, 2500, 250)]
        [InlineData("026c0a8f-d06e-4bd5-8817-9a1fd52cdfe5", "onedrive:4F2A9C1B7D3E5A60!101", "https://login.live.com/oauth20_authorize.srf?", 8, 1200, 150)]
        [InlineData("9550ccb2-895e-439e-a8df-02e13d0e6446", "msdrive:b!kX9mQ2vT/01SALESREPORT", "https://login.microsoftonline.com/organizations/oauth2/v2.0/authorize?", 25, 10000, 400)]
        public Task ACloudDriveAppOpensWithTheValuesOfItsFileAfterTheSignIn(string appId, string url, string signInAddress, double orders, double revenue, double average) => AppHost.Current.RunAsync(async () =>
        {
            Environment.SetEnvironmentVariable("NORNEDEX_GOOGLEDRIVE_DIR", Path.Combine(AppHost.RepositoryRoot, "stubs", "Server", "seed", "googledrive"));
            var provider = (IOAuthDataProvider)ServiceLocatorCore.DataProviderFactory.GetDataProvider(url);
            await ServiceLocatorCore.ProfileManager.SetAuthTokenAsync(provider.GetTokenId(null), null);
            var asked = Xamarin.Essentials.StandInDevice.Requests.Count;

            var app = await AppHost.OpenAppAsync(appId);

            Assert.StartsWith("Browser.OpenAsync " + signInAddress, Xamarin.Essentials.StandInDevice.Requests.Skip(asked).Single());
            var outputs = app.Children[0].ExcelContent.GetElements<OutputFieldViewModel>();
            Assert.Equal(new[] { orders, revenue, average }.Zip(outputs, (value, output) => output.ValueFormatter.FormatValue(value, false)), outputs.Select(x => x.Value.Text));
        });

        /// <summary>
        /// A file missing from the drive: the app says that the account has no access to Google Drive, and cancelled, its
        /// page shows that the app could not be loaded.
        /// </summary>
        [Fact]
        public Task ACloudDriveAppWhoseFileIsMissingShowsTheAppsError() => AppHost.Current.RunAsync(async () =>
        {
            Environment.SetEnvironmentVariable("NORNEDEX_GOOGLEDRIVE_DIR", Directory.CreateTempSubdirectory().FullName);
            await ServiceLocatorCore.InstallationService.GetAppInstaller(GoogleDriveSalesAppId).DeleteAsync();
            var shown = AppHost.DialogCount;
            await AppHost.OpenPastUnsavedValuesAsync(() => ServiceLocatorCore.InstallationService.OpenAppAsync(GoogleDriveSalesAppId),
                () => (AppHost.CurrentPage as cyrolin.Core.Legacy.FormMainPageViewModel)?.Context.App.Id == GoogleDriveSalesAppId);
            var page = ((cyrolin.Core.Legacy.FormMainPageViewModel)AppHost.CurrentPage).Children[0];

            var dialog = await AppHost.AnswerDialogAsync(shown, DialogButtonType.Positive);

            Assert.Equal(string.Format(Strings.DataProviderXUnauthorized, "Google Drive"), dialog.Message);
            await AppHost.WaitUntilAsync(() => page.ErrorText != null);
            Assert.Equal(Strings.ErrorUnableToLoadApp, page.ErrorText);
        });
    }
}
