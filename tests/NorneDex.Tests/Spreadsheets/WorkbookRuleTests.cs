/*
 * Checks two rules read from files. Writes to locked cells of a protected sheet are refused. A
 * formula cell counts as volatile when a cell it depends on calls a volatile function.
 */
using NorneDex.Shared.DAL.FlexCel.Spreadsheets;
using NorneDex.Shared.DAL.Spreadsheets;
using Xunit;

namespace NorneDex.Tests.Spreadsheets
{
    public class WorkbookRuleTests
    {
        [Fact]
        public void LockedCellsOfAProtectedSheetRefuseValues()
        {
            var workbook = SpreadsheetFiles.Open(SpreadsheetFiles.Create(true, file =>
            {
                var sheet = file.CreateSheet("Form");
                var unlocked = file.CreateCellStyle();
                unlocked.IsLocked = false;
                sheet.Cell("B1").CellStyle = unlocked;
                sheet.ProtectSheet("secret");
            }));

            // A1 was given no style, and cells are locked by default, so only the unlocked B1
            // takes a value.
            Assert.Throws<WorkbookRegionProtectedException>(() => workbook.SetCellValue(new SheetCell(0, 0, 0), 1.0));
            workbook.SetCellValue(new SheetCell(0, 1, 0), 1.0);
            Assert.Equal(1.0, workbook.GetCellValue(new SheetCell(0, 1, 0)));
        }

        [Fact]
        public void CellIsVolatileWhenItsFormulaReachesAVolatileFunction()
        {
            var workbook = (XlsFileWorkbook)SpreadsheetFiles.Open(SpreadsheetFiles.Create(true, file =>
            {
                var sheet = file.CreateSheet("Calc");
                sheet.Cell("A1").SetCellFormula("TODAY()");
                sheet.Cell("B1").SetCellFormula("SUM(A1:A2)+1");
                sheet.Cell("C1").SetCellFormula("B2*2");
            }));

            // The range A1:A2 is listed cell by cell, and A2 is included even though it is empty.
            // C1 reaches only the empty B2, so it is not volatile.
            Assert.Equal(new[] { new SheetCell(0, 0, 0), new SheetCell(0, 0, 1) }, workbook.GetEvaluationDependencies(new SheetCell(0, 1, 0)));
            Assert.True(workbook.IsCellVolatile(new SheetCell(0, 1, 0)));
            Assert.False(workbook.IsCellVolatile(new SheetCell(0, 2, 0)));
        }
    }
}
