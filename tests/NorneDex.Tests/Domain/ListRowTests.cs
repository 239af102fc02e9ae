using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.List;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.ListData;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Domain
{
    public class ListRowTests
    {
        /// <summary>
        /// A row added, changed and deleted on one phone, as its list dialogs send them, is in the Contacts list of
        /// the spreadsheet that another phone downloads next (Name, E-mail, Phone; the e-mail names the row).
        /// </summary>
        [Fact]
        public Task ARowChangedOnOnePhoneIsInTheSpreadsheetASecondDownloadGives() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            AppPublic app;
            using (var client = ServiceLocatorCore.ApiClientFactory.Create())
            {
                app = await client.Resources[AppHost.ContactsAppId].GetAsync<AppPublic>();
            }
            var (api, providers, profile) = (ServiceLocatorCore.ApiClientFactory, ServiceLocatorCore.DataProviderFactory, ServiceLocatorCore.ProfileManager);
            var version = await ServiceLocatorCore.DataProviderService.DownloadVersionAsync(app.Id, app.SpreadsheetUrl, true);
            async Task<string[][]> DownloadedRowsAsync()
            {
                var download = await ServiceLocatorCore.DataProviderService.DownloadAsync(app.Id, app.SpreadsheetUrl, true);
                Assert.NotEqual(version, download.Version);
                version = download.Version;
                var workbook = new XlsFileWorkbookService().ParseXlsFile(download.Data);
                var list = WorkbookListAdapter.FromAppConfig("contacts", new ConfigSerializer().Deserialize(app.Configuration, app.AppDefinitions), workbook);
                return list.Where(row => row["1"] != null).Select(row => new[] { (string)row["1"], (string)row["2"], (string)row["3"] }).ToArray();
            }

            await new ListRowPostApiCommand(api, providers, profile).ExecuteAsync(app.Id, "contacts",
                new ListDataPostRowRequest { Data = new Dictionary<string, object> { ["1"] = "Grace Hopper", ["2"] = "grace@example.com", ["3"] = "+1 555 0100" } }, app.SpreadsheetUrl);
            Assert.Equal(new[] { "Grace Hopper", "grace@example.com", "+1 555 0100" }, (await DownloadedRowsAsync())[2]);

            await new ListRowPatchApiCommand(api, providers, profile).ExecuteAsync(app.Id, "contacts", new ListDataPatchRowRequest
            {
                IdValues = new Dictionary<string, object> { ["1"] = "Grace Hopper", ["2"] = "grace@example.com", ["3"] = "+1 555 0100" },
                Data = new Dictionary<string, object> { ["3"] = "+1 555 0199" },
            }, app.SpreadsheetUrl);
            Assert.Equal(new[] { "Grace Hopper", "grace@example.com", "+1 555 0199" }, (await DownloadedRowsAsync())[2]);

            await new ListRowDeleteApiCommand(api, providers, profile).ExecuteAsync(app.Id, "contacts",
                new ListDataDeleteRowRequest { IdValues = new Dictionary<string, object> { ["2"] = "grace@example.com" } }, app.SpreadsheetUrl);
            Assert.Equal(new[] { "Ada Lovelace", "Alan Turing" }, (await DownloadedRowsAsync()).Select(row => row[0]));
        });
    }
}
