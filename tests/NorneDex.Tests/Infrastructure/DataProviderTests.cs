using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.DataProviders;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Infrastructure
{
    public class DataProviderTests
    {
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
        /// The Sales app's spreadsheet is the result of a Dynamic Sheets query: Orders 42, Revenue 12600 and the
        /// average order (=B2/B1) 300. A download that may ask the user (the update check's) signs in through the
        /// browser, played here: it opens the provider's sign-in address, which sends it back to the app.
        /// </summary>
        [Fact]
        public Task ADynamicSheetsAppOpensWithItsValuesAfterTheSignIn() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var url = "ds:" + AppHost.SalesAppId;
            await Assert.ThrowsAsync<OperationCanceledException>(() => ServiceLocatorCore.DataProviderService.DownloadAsync(AppHost.SalesAppId, url, true));

            var signIn = ServiceLocatorCore.DataProviderService.DownloadVersionAsync(AppHost.SalesAppId, url, false);
            Intent browser = null;
            await AppHost.WaitUntilAsync(() => (browser = StandInPhone.StartedIntents.LastOrDefault(x => x.Data?.ToString().Contains("/api/ds/oauth2/auth?") == true)) != null);
            using var page = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            var redirect = (await page.GetAsync(browser.Data.ToString())).Headers.Location;
            StandInPhone.Launch(typeof(cyrolin.Droid.Activities.AuthenticationActivity), new Intent(Intent.ActionView, Android.Net.Uri.Parse(redirect.OriginalString)));
            Assert.False(string.IsNullOrEmpty(await signIn));

            var app = await AppHost.OpenAppAsync(AppHost.SalesAppId);
            var outputs = app.Children[0].ExcelContent.GetElements<OutputFieldViewModel>();
            Assert.Equal(new[] { 42.0, 12600, 300 }.Zip(outputs, (value, output) => output.ValueFormatter.FormatValue(value, false)), outputs.Select(x => x.Value.Text));
            // The phone forgets the sign-in again, as the other tests expect of it.
            var provider = (IOAuthDataProvider)ServiceLocatorCore.DataProviderFactory.GetDataProvider(url);
            await ServiceLocatorCore.ProfileManager.SetAuthTokenAsync(provider.GetTokenId(AppHost.SalesAppId), null);
        });
    }
}
