using System.IO;
using System.Threading.Tasks;
using NorneDex.Native.Application;
using NorneDex.Native.Domain;
using NorneDex.Shared.DTO;
using NorneDex.Tests.Host;
using NorneDex.Tests.Spreadsheets;
using Xunit;

namespace NorneDex.Tests.Infrastructure
{
    public class XlsManagerTests
    {
        [Fact]
        public Task OpensSetsRecalculatesAndExportsXlsxAndPdf() => AppHost.Current.RunAsync(async () =>
        {
            var xls = ServiceLocator.XlsManagerFactory.Create(false);
            await xls.OpenFromStreamAsync(new MemoryStream(SpreadsheetFiles.Calculation(true)));

            var input = xls.GetAddressCoordinate("Calc!B1", out var parsed);
            Assert.True(parsed);
            xls.SetCellValue(input, 10.0);
            await xls.RecalcAsync();
            Assert.Equal(20.0, xls.Workbook.GetCellValue(xls.Workbook.ParseCell("Calc!B2")));

            var app = new AppPublic { Id = "export-app", Name = "Export App" };
            var xlsx = await xls.ExportExcelAsync(app);
            var pdf = await xls.ExportPdfAsync(app, "Calc");

            var exportFolder = await ServiceLocatorCore.FileSystemService.GetExportFolderAsync();
            Assert.Equal(exportFolder.Path, Path.GetDirectoryName(xlsx.Path));
            Assert.Equal(20.0, SpreadsheetFiles.Open(File.ReadAllBytes(xlsx.Path)).GetCellValue(new Shared.DAL.Spreadsheets.SheetCell(0, 1, 1)));
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf.Path), 0, 4));
        });
    }
}
