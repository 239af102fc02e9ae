/*
 * Checks list drill-down grouping on a small workbook. The list XML is loaded into a ListConfig,
 * and ListDrilldownManager reads rows through WorkbookListAdapter2. It groups them by the key
 * columns, counting rows and summing the sum column per group and overall. A filter set on one
 * level narrows the groups of the other level after the next reload.
 */
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Domain.ListDrilldown;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Spreadsheets.Lists;
using NorneDex.Tests.Host;
using NorneDex.Tests.Spreadsheets;
using Xunit;

namespace NorneDex.Tests.Domain
{
    public class ListDrilldownTests
    {
        /// <summary>A list on sheet "Sales" from A1: region and product are drill-down keys, amount is summed.</summary>
        private const string Xml = @"<pages><page pageid='p1' caption='Sales'><excelcontent>
  <definitions>sheetname=Sales</definitions>
  <items><item id='l1' inputtype='output' contenttype='list' address='A1:C10'>
    <columns>
      <column index='1' type='string' drilldownposition='1' />
      <column index='2' type='string' drilldownposition='2' />
      <column index='3' type='string' sumposition='1' />
    </columns>
  </item></items>
</excelcontent></page></pages>";

        [Fact]
        public Task KeysCountAndSumPerKeyAndAFilterNarrowsTheOthers() => AppHost.Current.RunAsync(async () =>
        {
            var workbook = SpreadsheetFiles.Open(SpreadsheetFiles.Create(true, book =>
            {
                var sheet = book.CreateSheet("Sales");
                // The first row is the header and gets no amount. Data rows: North/Tea 2,
                // South/Tea 3, North/Cake 5.
                var rows = new (string, string, double)[] { ("Region", "Product", 0), ("North", "Tea", 2), ("South", "Tea", 3), ("North", "Cake", 5) };
                for (int i = 0; i < rows.Length; i++)
                {
                    sheet.Cell("A" + (i + 1)).SetCellValue(rows[i].Item1);
                    sheet.Cell("B" + (i + 1)).SetCellValue(rows[i].Item2);
                    if (i > 0) sheet.Cell("C" + (i + 1)).SetCellValue(rows[i].Item3);
                }
            }));
            var config = new ConfigSerializer().Deserialize(Xml, null);
            var list = (ListConfig)config.Pages[0].Elements[0];
            // The manager takes the workbook, a row source built from the list config, and the
            // columns whose positions define the drill-down levels and sums.
            var manager = new ListDrilldownManager(workbook, WorkbookListAdapter2.FromAppConfig(list, config, workbook), list.Columns);

            // Groups are read only after ReloadAsync has completed.
            await manager.ReloadAsync();
            // Level 0 groups by region: North has 2 rows summing 2+5=7, and South has 1 row
            // summing 3. Sums[2] is the third column, and the header row does not appear as a
            // group.
            Assert.Equal(new[] { ("North", 2, 7.0), ("South", 1, 3.0) }, manager.GetItems(0).Select(x => ((string)x.Value, x.Count, x.Sums[2])));
            // The total over all rows is 2+3+5=10.
            Assert.Equal(10.0, manager.GetSum(2));

            // Filters level 1, the product column, to Tea; the reload that follows applies it.
            manager.SetFilter(1, "Tea");
            await manager.ReloadAsync();
            Assert.Equal(new[] { ("North", 1), ("South", 1) }, manager.GetItems(0).Select(x => ((string)x.Value, x.Count)));
            // Only the Tea rows remain, so the total becomes 2+3=5 and each region has one row.
            Assert.Equal(5.0, manager.GetSum(2));
        });
    }
}
