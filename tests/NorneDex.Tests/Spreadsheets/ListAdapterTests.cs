/*
 * Checks the list adapters over a generated workbook. Its sheet "Data" holds a header row and rows
 * of name and quantity. A third column either doubles the quantity or holds a visibility flag, and
 * beside the list E2 holds a sum. The config-driven adapter reads, inserts, updates and deletes
 * rows matched by column values. A cell beside the list must keep its place as rows come and go.
 * The low-level adapter works by row index, and the display adapter picks visible rows by column
 * 3. The keys "1" to "3" in row data are the column indexes given in the config XML.
 */
using System.Linq;
using System.Threading.Tasks;
using NPOI.SS.UserModel;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists.LowLevel;
using NorneDex.Shared.DAL.Spreadsheets;
using NorneDex.Shared.DAL.Spreadsheets.Lists;
using NorneDex.Shared.DAL.Spreadsheets.Lists.LowLevel;
using Xunit;
using IWorkbook = NorneDex.Shared.DAL.Spreadsheets.IWorkbook;

namespace NorneDex.Tests.Spreadsheets
{
    public class ListAdapterTests
    {
        /// <summary>A list without an address: it starts at A1 of its page's sheet "Data".</summary>
        private const string Xml = @"<pages><page pageid='p1' caption='Data'><excelcontent>
  <definitions>sheetname=Data</definitions>
  <items><item id='l1' inputtype='output' contenttype='list'>
    <itemdefinitions>isvisiblecolumn=3</itemdefinitions>
    <columns><column index='1' /><column index='2' /><column index='3' /></columns>
  </item></items>
</excelcontent></page></pages>";

        /// <summary>Sheet "Data" (the second sheet): Name, Qty, Double = Qty*2, then the rows; beside them E2 sums Qty.</summary>
        private static IWorkbook Open(params object[][] rows)
        {
            // "Calc" is created first so that "Data" is sheet index 1 in SheetCell.
            return SpreadsheetFiles.Open(SpreadsheetFiles.Create(true, workbook =>
            {
                workbook.CreateSheet("Calc");
                var sheet = workbook.CreateSheet("Data");
                sheet.Cell("A1").SetCellValue("Name");
                sheet.Cell("B1").SetCellValue("Qty");
                sheet.Cell("C1").SetCellValue("Double");
                sheet.Cell("E2").SetCellFormula("SUM(B2:B10)");
                // Row i goes to spreadsheet row i + 2, below the header; a null row leaves that
                // spreadsheet row blank.
                for (int i = 0; i < rows.Length; i++)
                {
                    if (rows[i] == null) continue;
                    sheet.Cell("A" + (i + 2)).SetCellValue((string)rows[i][0]);
                    sheet.Cell("B" + (i + 2)).SetCellValue((double)rows[i][1]);
                    // A third value is written as a bool flag for the visible column; without one,
                    // C gets the doubling formula, such as "B2*2" for the first row.
                    if (rows[i].Length > 2) sheet.Cell("C" + (i + 2)).SetCellValue((bool)rows[i][2]);
                    else sheet.Cell("C" + (i + 2)).SetCellFormula("B" + (i + 2) + "*2");
                }
            }));
        }

        /// <summary>
        /// Builds a new AppConfig from the XML on each read, with no extra definitions.
        /// </summary>
        private static AppConfig Config => new ConfigSerializer().Deserialize(Xml, null);

        [Fact]
        public async Task ListRowsAreReadAddedUpdatedAndDeleted()
        {
            var workbook = Open(new object[] { "a", 1.0 }, new object[] { "b", 2.0 });
            var list = WorkbookListAdapter.FromAppConfig("l1", Config, workbook);
            // The two rows read "a" and "b" from A2 and A3.
            Assert.Equal(new object[] { "a", "b" }, list.Select(row => row["1"]));

            var created = await list.CreateRowAsync(new ListRowData { ["1"] = "c", ["2"] = 3.0 });
            // The new row's third column shows the formula's result, 3 × 2 = 6.
            Assert.Equal(6.0, created["3"]);

            // Matches the row whose column 1 is "b", sets its column 2 to 5.0, and returns the row
            // before and after the change as a pair.
            var old = list.UpdateRow(new ListRowData { ["1"] = "b" }, new ListRowData { ["2"] = 5.0 }, ListAdapterMultiMatchBehavior.RaiseError);
            Assert.Equal((2.0, 5.0), (old.Item1["2"], old.Item2["2"]));
            // Row "b" is the second data row, which is spreadsheet row 3.
            Assert.Equal(5.0, workbook.GetCellValue(workbook.ParseCell("Data!B3")));

            var deleted = await list.DeleteRowAsync(new ListRowData { ["1"] = "a" }, ListAdapterMultiMatchBehavior.ThrowException);
            Assert.Equal("a", deleted["1"]);
            // Once "a" is deleted the rows are b, with 5 × 2 = 10, and c, with 6.
            Assert.Equal(new object[] { "b", 10.0, "c", 6.0 }, list.SelectMany(row => new[] { row["1"], row["3"] }));

            // No row matches "x", so ReadRow throws ListRowNotFoundException even though
            // RaiseError is passed.
            Assert.Throws<ListRowNotFoundException>(() => list.ReadRow(new ListRowData { ["1"] = "x" }, ListAdapterMultiMatchBehavior.RaiseError));
        }

        /// <summary>
        /// Rows added and deleted move the list's columns only: the sum beside the list stays in E2 and follows the rows,
        /// and the list's formula column follows its rows.
        /// </summary>
        [Fact]
        public async Task ACellBesideTheListStaysWhereItIsAsRowsAreAddedAndDeleted()
        {
            var workbook = Open(new object[] { "a", 1.0 }, new object[] { "b", 2.0 });
            var list = WorkbookListAdapter.FromAppConfig("l1", Config, workbook);
            var sum = workbook.ParseCell("Data!E2");

            await list.DeleteRowAsync(new ListRowData { ["1"] = "a" }, ListAdapterMultiMatchBehavior.ThrowException);
            // With "a" deleted, the sum in E2 covers only b's quantity, 2.
            Assert.Equal(2.0, workbook.GetCellValue(sum));

            await list.CreateRowAsync(new ListRowData { ["1"] = "c", ["2"] = 3.0 });
            // The app and the server save the workbook after a change, which recalculates it.
            await workbook.SaveAsync(new System.IO.MemoryStream());
            // After c is added and the workbook recalculated, the sum is 2 + 3 = 5.
            Assert.Equal(5.0, workbook.GetCellValue(sum));
            // Row b still has quantity 2, so its column 3 shows 4.
            Assert.Equal(new object[] { "b", 4.0, "c", 6.0 }, list.SelectMany(row => new[] { row["1"], row["3"] }));
        }

        [Fact]
        public async Task LowLevelListInsertsUpdatesAndDeletesByIndex()
        {
            var workbook = Open(new object[] { "a", 1.0 }, new object[] { "b", 2.0 });
            // The data rows 2-3 and the spare row below them.
            var list = new WorkbookLowLevelListAdapter(new SheetRange(new SheetCell(1, 0, 1), 3, 3), workbook);

            // Inserting at index 0 returns index 0; the new row reads z, 4 and 8, since column C's
            // doubling formula applies to it.
            Assert.Equal(0, await list.CreateRowAsync(new LowLevelListRowData { [0] = "z", [1] = 4.0 }, 0));
            Assert.Equal(new object[] { "z", 4.0, 8.0 }, list.ReadRow(0).Values);
            Assert.Equal(3, list.RowCount);

            // After the insert, index 1 is row "a"; its quantity becomes 9, and its double reads
            // 18 once z at index 0 is deleted.
            Assert.Equal(9.0, list.UpdateRow(1, new LowLevelListRowData { [1] = 9.0 })[1]);
            await list.DeleteRowAsync(0);

            Assert.Equal(new object[] { "a", 9.0, 18.0 }, list.ReadRow(0).Values);
            Assert.Equal(2, list.RowCount);
        }

        [Fact]
        public void ListForDisplayShowsRowsWithContentThatTheVisibleColumnAllows()
        {
            // The rows are a (shown), a blank row, b (hidden) and c (shown); the bools go in
            // column C, which the config's isvisiblecolumn=3 reads as visibility.
            var workbook = Open(new object[] { "a", 1.0, true }, null, new object[] { "b", 2.0, false }, new object[] { "c", 3.0, true });
            var config = Config;

            var list = WorkbookListAdapter2.FromAppConfig(config.GetLists().Single(), config, workbook);

            // EnumerateRows lists all four positions, including the blank row at index 1.
            Assert.Equal(new[] { 0, 1, 2, 3 }, list.EnumerateRows());
            // Visible rows leave out the blank row and b, whose flag is false.
            Assert.Equal(new[] { 0, 3 }, list.EnumerateVisibleRows());
            // Header text comes from the header row; column index 1 is "Qty".
            Assert.Equal("Qty", list.GetHeaderText(1));
            // Row 3, column 0 (both counted from zero) is c's name cell.
            Assert.Equal("c", workbook.GetCellValue(list.GetCell(3, 0)));
        }
    }
}
