using System;
using System.IO;
using System.Threading.Tasks;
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
    }
}
