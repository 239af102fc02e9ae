/*
 * Checks the workbook service end to end on files built by SpreadsheetFiles. It covers reading
 * values and formatted texts, writing inputs and recalculating, saving, printing to PDF, and
 * moving cells by deleting and inserting. Price and Total are B1 and B2 of the sample Calc sheet,
 * where B2 = B1*2.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets;
using NorneDex.Shared.DAL.Spreadsheets;
using PdfSharpCore.Pdf.IO;
using Xunit;

namespace NorneDex.Tests.Spreadsheets
{
    public class WorkbookTests
    {
        private static readonly SheetCell Price = new SheetCell(0, 1, 0);
        private static readonly SheetCell Total = new SheetCell(0, 1, 1);

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void WorkbookOpensFromBytesWithValuesAndTexts(bool xlsx)
        {
            var workbook = SpreadsheetFiles.Open(SpreadsheetFiles.Calculation(xlsx));

            Assert.Equal("Price", workbook.GetCellValue(new SheetCell(0, 0, 0)));
            Assert.Equal(3.5, workbook.GetCellValue(Price));
            // GetCellValue gives the stored number, and GetCellText gives that number shown
            // through the cell's 0.00 format.
            Assert.Equal("3.50", workbook.GetCellText(Price));
            Assert.Equal(7.0, workbook.GetCellValue(Total));
            Assert.True(workbook.IsCellCalculated(Total));
            Assert.Equal("2023-03-15", workbook.GetCellText(workbook.ParseCell("Calc!B3")));
        }

        [Fact]
        public async Task WritingAnInputAndRecalculatingChangesTheResult()
        {
            var workbook = SpreadsheetFiles.Open(SpreadsheetFiles.Calculation(true));

            workbook.SetCellText(Price, "5");
            // Setting the text "5" changes only the input. The total keeps its stored 7 until
            // RecalculateAsync runs, and then it becomes 5 * 2 = 10.
            Assert.Equal(7.0, workbook.GetCellValue(Total));
            await workbook.RecalculateAsync();

            Assert.Equal(10.0, workbook.GetCellValue(Total));
            Assert.Equal("10.00", workbook.GetCellText(Total));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task SavedWorkbookOpensAgainAsXlsxWithTheSameValues(bool xlsx)
        {
            var workbook = SpreadsheetFiles.Open(SpreadsheetFiles.Calculation(xlsx));
            workbook.SetCellValue(Price, 4.0);

            var saved = new MemoryStream();
            await workbook.SaveAsync(saved);
            var reopened = SpreadsheetFiles.Open(saved.ToArray());

            // An .xlsx file is a zip package whose bytes start with 'P', so this shows that even
            // an .xls input is saved as .xlsx.
            Assert.Equal((byte)'P', saved.ToArray()[0]);
            Assert.Equal(4.0, reopened.GetCellValue(Price));
            // No recalculation is asked for before saving, yet the reopened total is 4 * 2 = 8.
            Assert.Equal(8.0, reopened.GetCellValue(Total));
            Assert.True(reopened.IsCellCalculated(Total));
            Assert.Equal("2023-03-15", reopened.GetCellText(new SheetCell(0, 1, 2)));
        }

        [Fact]
        public void PdfOfASheetHoldsItsCellTexts()
        {
            var workbook = (XlsFileWorkbook)SpreadsheetFiles.Open(SpreadsheetFiles.Calculation(true));

            var pdf = new MemoryStream();
            workbook.PrintSheet(0, pdf, true);

            // Rewinds the stream so that PdfReader reads it from the start.
            pdf.Position = 0;
            var document = PdfReader.Open(pdf, PdfDocumentOpenMode.ReadOnly);
            var content = new StringBuilder();
            foreach (var page in document.Pages)
            {
                // Page content streams are read decompressed and decoded as Latin-1. PDF draws
                // text as strings in parentheses, which is why the expected texts are in brackets.
                for (int i = 0; i < page.Contents.Elements.Count; i++)
                    content.Append(Encoding.Latin1.GetString(page.Contents.Elements.GetDictionary(i).Stream.UnfilteredValue));
            }
            string text = content.ToString();
            foreach (var expected in new[] { "(Price)", "(3.50)", "(7.00)", "(2023-03-15)", "(Built with Formcraft | )" })
                Assert.Contains(expected, text);
        }

        /// <summary>
        /// Deleting and inserting a range's rows move its columns only. References to the moved cells follow them, from
        /// another sheet and in a name; a block of those columns shrinks and grows; a reference to the deleted cell
        /// becomes #REF!; a block that reaches past the moved columns stays as it was.
        /// </summary>
        [Fact]
        public async Task RowsOfARangeMoveItsColumnsOnlyAndTheReferencesToThem()
        {
            var workbook = SpreadsheetFiles.Open(SpreadsheetFiles.Create(true, book =>
            {
                var data = book.CreateSheet("Data");
                for (int row = 1; row <= 4; row++) data.Cell("A" + row).SetCellValue(row);
                data.Cell("B1").SetCellFormula("A2");
                data.Cell("B2").SetCellFormula("ROWS(A1:B4)");
                var calc = book.CreateSheet("Calc");
                calc.Cell("A1").SetCellFormula("SUM(Data!A1:A4)");
                calc.Cell("A2").SetCellFormula("Data!A3");
                var name = book.CreateName();
                name.NameName = "Values";
                name.RefersToFormula = "Data!$A$1:$A$4";
            }));
            // Reads eight cells and then the height of the name Values, so each check below
            // compares a single array.
            object[] Read() => new[] { "Data!A1", "Data!A2", "Data!A3", "Data!A4", "Data!B1", "Data!B2", "Calc!A1", "Calc!A2" }
                .Select(address => workbook.GetCellValue(workbook.ParseCell(address))).Append(workbook.ParseRange("Values").Height).ToArray();

            // Deleting Data!A2 shifts A3:A4 up, so column A reads 1, 3, 4 and empty. B1 pointed at
            // A2 and becomes #REF!. ROWS(A1:B4) stays 4. The sum shrinks to A1:A3 = 8. Calc!A2
            // follows A3 to A2 and still reads 3. Values shrinks to 3 rows.
            workbook.DeleteRange(workbook.ParseRange("Data!A2"));
            await workbook.RecalculateAsync(true);
            Assert.Equal(new object[] { 1.0, 3.0, 4.0, null, "#REF!", 4.0, 8.0, 3.0, 3 }, Read());

            // Inserting one cell at Data!A2 pushes column A down again and leaves A2 empty. B1
            // stays #REF!. The sum and Values grow back to four rows, and Calc!A2 follows its cell
            // to A3.
            workbook.InsertRange(workbook.ParseRange("Data!A1"), workbook.ParseCell("Data!A2"), 1);
            await workbook.RecalculateAsync(true);
            Assert.Equal(new object[] { 1.0, null, 3.0, 4.0, "#REF!", 4.0, 8.0, 3.0, 4 }, Read());
        }
    }
}
