/*
 * Checks that AppAdapter maps the config's field addresses on sheet Calc to workbook cells. It
 * must export values keyed by sheet-qualified address, import them back, and write the user's
 * e-mail into the cell named by the useremailcell definition.
 */
using System.Collections.Generic;
using System.Linq;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Spreadsheets;
using Xunit;

namespace NorneDex.Tests.Spreadsheets
{
    public class AppAdapterTests
    {
        private const string Xml = @"<pages><page pageid='p1' caption='Start'><excelcontent>
  <definitions>sheetname=Calc</definitions>
  <items>
    <item id='i1' inputtype='input' contenttype='double' address='B1' />
    <item id='o1' inputtype='output' contenttype='result' address='B2' />
  </items>
</excelcontent></page></pages>";

        [Fact]
        public void FieldValuesGoOutAndBackByCellAddress()
        {
            var config = new ConfigSerializer().Deserialize(Xml, "useremailcell=Calc!D1");
            var workbook = SpreadsheetFiles.Open(SpreadsheetFiles.Calculation(true));
            var adapter = new AppAdapter(config, workbook);

            // SheetCell takes a sheet, a column and a row, all counted from zero, so B1 on the
            // first sheet is (0, 1, 0).
            Assert.Equal(new SheetCell(0, 1, 0), adapter.GetCell(config.GetInputFields().Single()));
            // The generated Calculation workbook holds 3.5 in B1 and a calculated 7.0 in B2.
            Assert.Equal(new Dictionary<string, object> { ["Calc!B1"] = 3.5, ["Calc!B2"] = 7.0 }, adapter.ExportValues());

            adapter.ImportValues(new Dictionary<string, object> { ["Calc!B1"] = 4.0, ["Calc!B2"] = 99.0, ["_location.latitude"] = 1.0 });
            Assert.Equal(4.0, workbook.GetCellValue(new SheetCell(0, 1, 0)));
            // The import set B1, but B2 is still a calculated cell, so the 99.0 for it did not
            // replace its formula.
            Assert.True(workbook.IsCellCalculated(new SheetCell(0, 1, 1)));

            Assert.True(adapter.ImportUserEmail("user@example.org"));
            // Importing the same e-mail a second time returns false.
            Assert.False(adapter.ImportUserEmail("user@example.org"));
            Assert.Equal("user@example.org", workbook.GetCellValue(workbook.ParseCell("Calc!D1")));
        }
    }
}
