/*
 * Builds a one-sheet workbook with NPOI in which column B carries one data validation rule per
 * row, reopens it through the app's spreadsheet layer, and checks that each rule becomes a
 * validation model whose validator accepts and rejects values as the rule states. Open writes a
 * new file on each call, and ModelOf reads the rule for column B of the given zero-based row on
 * the first sheet.
 */
using NodaTime;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets;
using NorneDex.Shared.DAL.Spreadsheets;
using NorneDex.Shared.DAL.Spreadsheets.Validation;
using Xunit;
using IWorkbook = NorneDex.Shared.DAL.Spreadsheets.IWorkbook;

namespace NorneDex.Tests.Spreadsheets
{
    public class ValidationTests
    {
        private static IWorkbook Open()
        {
            return SpreadsheetFiles.Open(SpreadsheetFiles.Create(true, workbook =>
            {
                var sheet = workbook.CreateSheet("Form");
                var helper = sheet.GetDataValidationHelper();
                // Each rule covers only cell B of the given zero-based row (first and last row,
                // first and last column), with a stopping error box, so the model's style is Stop
                // and its title is "Wrong".
                void Add(IDataValidationConstraint constraint, int row)
                {
                    var validation = helper.CreateValidation(constraint, new CellRangeAddressList(row, row, 1, 1));
                    validation.ShowErrorBox = true;
                    validation.ErrorStyle = ERRORSTYLE.STOP;
                    validation.CreateErrorBox("Wrong", "Not allowed");
                    sheet.AddValidationData(validation);
                }
                Add(helper.CreateDecimalConstraint(OperatorType.BETWEEN, "1", "10"), 0);
                Add(helper.CreateExplicitListConstraint(new[] { "red", "green" }), 1);
                // The allowed values come from cells D1:D3, which are filled below with x, y and
                // z.
                Add(helper.CreateFormulaListConstraint("$D$1:$D$3"), 2);
                Add(helper.CreateDateConstraint(OperatorType.BETWEEN, "=DATE(2023,1,1)", "=DATE(2023,1,31)", null), 3);
                // Zero-based row 5 gets no rule, so ModelOf returns null for it.
                Add(helper.CreateCustomConstraint("B5>100"), 4);
                Add(helper.CreateTimeConstraint(OperatorType.BETWEEN, "0.5", "1"), 6);
                sheet.Cell("D1").SetCellValue("x");
                sheet.Cell("D2").SetCellValue("y");
                sheet.Cell("D3").SetCellValue("z");
                sheet.Cell("B5").SetCellValue(200);
            }));
        }

        private static ValidationModel ModelOf(IWorkbook workbook, int row)
        {
            // SheetCell takes sheet, column and row, so (0, 1, 4) is cell B5.
            return ((Shared.DAL.FlexCel.Spreadsheets.XlsFileWorkbook)workbook).GetCellValidationModel(new SheetCell(0, 1, row));
        }

        [Fact]
        public void DataValidationBecomesValidatorsThatAcceptAndRejectAsTheRuleSays()
        {
            var workbook = Open();

            var number = ModelOf(workbook, 0);
            Assert.Equal((ValidationModelStyles.Stop, "Wrong"), (number.Style, number.ErrorMessage.Title));
            Assert.True(number.Validator.Validate(5.0));
            Assert.False(number.Validator.Validate(11.0));

            Assert.True(ModelOf(workbook, 1).Validator.Validate("red"));
            Assert.False(ModelOf(workbook, 1).Validator.Validate("blue"));
            Assert.True(ModelOf(workbook, 2).Validator.Validate("y"));
            Assert.False(ModelOf(workbook, 2).Validator.Validate("w"));

            // The formula names its own cell, so the value being validated stands in for B5: 150
            // passes and 50 fails, while the stored 200 stays in the cell.
            var custom = ModelOf(workbook, 4).Validator;
            Assert.True(custom.Validate(150.0));
            Assert.False(custom.Validate(50.0));
            Assert.Equal(200.0, workbook.GetCellValue(new SheetCell(0, 1, 4)));
            Assert.Null(ModelOf(workbook, 5));
        }

        [Fact]
        public void DateBoundsAreTheDatesTheSheetShows()
        {
            var date = ModelOf(Open(), 3).Validator;

            Assert.True(date.Validate(new LocalDateTime(2023, 1, 1, 0, 0)));
            Assert.True(date.Validate(new LocalDateTime(2023, 1, 31, 0, 0)));
            Assert.False(date.Validate(new LocalDateTime(2023, 2, 1, 0, 0)));

            // 24:00 is no time of day: the bound is refused as the sheet's other wrong bounds are.
            Assert.Throws<SpreadsheetInterpretationException>(() => ModelOf(Open(), 6));
        }
    }
}
