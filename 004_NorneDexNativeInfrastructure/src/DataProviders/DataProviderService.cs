/*
 * Entry point for downloads. Each call builds a fresh DataProviderFactory, picks the provider from
 * the address and hands it the parsed file id. The full download asks for content.
 * DownloadVersionAsync asks without data and keeps only the Version of the result.
 */
using NorneDex.Native.Domain;
using NorneDex.Shared.DTO.Client;
using System;
using System.Threading.Tasks;

namespace NorneDex.Native.Infrastructure.DataProviders
{
    internal class DataProviderService : IDataProviderService
    {
        public async Task<DownloadResult> DownloadAsync(string appId, string url, bool nonInteractive = false) => await DownloadAsync(appId, url, true, nonInteractive);

        public async Task<string> DownloadVersionAsync(string appId, string url, bool nonInteractive = false) => (await DownloadAsync(appId, url, false, nonInteractive)).Version;

        private Task<DownloadResult> DownloadAsync(string appId, string url, bool includeData, bool nonInteractive)
        {
            if (appId is null) throw new ArgumentNullException(nameof(appId));
            if (url is null) throw new ArgumentNullException(nameof(url));
            var factory = new DataProviderFactory();
            var dataProvider = factory.GetDataProvider(url);
            // For "onedrive:123" the provider is OneDriveDataProvider and the file id is "123".
            // Note that the address is parsed a second time here.
            var fileId = factory.GetFileId(url);
            return dataProvider.DownloadFileAsync(appId, fileId, includeData, nonInteractive);
        }
    }
}
