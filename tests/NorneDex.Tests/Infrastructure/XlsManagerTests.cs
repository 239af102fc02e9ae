using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;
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
            // The test expects B2 to read 20 once B1 is set to 10 and the workbook is
            // recalculated.
            xls.SetCellValue(input, 10.0);
            await xls.RecalcAsync();
            Assert.Equal(20.0, xls.Workbook.GetCellValue(xls.Workbook.ParseCell("Calc!B2")));
            // A chart's range: one cell, or a block walked row by row.
            Assert.Equal(new[] { (2, 2) }, xls.ParseRange("Calc!B2").Enumerate().Select(x => (x.Column, x.Row)));
            // Pairs are (column, row) with B as 2, so the block B2:C3 yields B2, C2, B3, C3: every
            // column of a row before the next row.
            Assert.Equal(new[] { (2, 2), (3, 2), (2, 3), (3, 3) }, xls.ParseRange("Calc!B2:C3").Enumerate().Select(x => (x.Column, x.Row)));

            var app = new AppPublic { Id = "export-app", Name = "Export App" };
            var xlsx = await xls.ExportExcelAsync(app);
            var pdf = await xls.ExportPdfAsync(app, "Calc");

            var exportFolder = await ServiceLocatorCore.FileSystemService.GetExportFolderAsync();
            Assert.Equal(exportFolder.Path, Path.GetDirectoryName(xlsx.Path));
            // The exported file holds the recalculated 20 in SheetCell(0, 1, 1), which is sheet 0,
            // column B, row 2 when counted from zero.
            Assert.Equal(20.0, SpreadsheetFiles.Open(File.ReadAllBytes(xlsx.Path)).GetCellValue(new Shared.DAL.Spreadsheets.SheetCell(0, 1, 1)));
            // Every PDF file begins with the ASCII bytes "%PDF".
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf.Path), 0, 4));
        });

        [Fact]
        public Task AnEncryptedSpreadsheetAsksForItsPasswordUntilTheRightOneOpensIt() => AppHost.Current.RunAsync(async () =>
        {
            var xls = ServiceLocator.XlsManagerFactory.Create(false);
            var file = typeof(XlsManagerTests).Assembly.GetManifestResourceStream("NorneDex.Tests.Infrastructure.encrypted.xlsx");
            // Remembers how many dialogs exist already, so only dialogs shown after this point are
            // searched.
            var shownBefore = AppHost.DialogCount;
            // Not awaited yet, because opening waits on the password prompts that the loop below
            // answers.
            var opening = xls.OpenFromStreamAsync(file);

            foreach (var password in new[] { "wrong", "Open-Sesame" })
            {
                Android.App.AlertDialog dialog = null;
                await AppHost.WaitUntilAsync(() => (dialog = Android.App.StandInPhone.Dialogs.Skip(shownBefore).OfType<Android.App.AlertDialog>().FirstOrDefault(x => x.IsShowing)) != null);
                // Moves the marker past the dialog just found, so the next pass waits for a newly
                // shown prompt and does not find this one again.
                shownBefore = AppHost.DialogCount;
                dialog.View.FindViewById<EditText>(cyrolin.Droid.Resource.Id.login_dialog_password_editText).Text = password;
                dialog.GetButton((int)DialogButtonType.Positive).PerformClick();
            }

            // The open is expected to end with an empty string once the second password is
            // accepted.
            Assert.Equal("", await opening);
            Assert.Equal(42.0, xls.Workbook.GetCellValue(xls.Workbook.ParseCell("Secret!A1")));
        });
    }
}
