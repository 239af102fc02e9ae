/*
 * Holds a one-based sheet, row and column position and converts it to an XlsCell and to the
 * workbook's zero-based SheetCell.
 */
using System;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Domain.Xls
{
    public class ExcelCoordinates
    {
        public int SheetIndex { get; }
        public int RowIndex { get; }
        public int ColumnIndex { get; }

        public ExcelCoordinates(int sheet, int row, int column)
        {
            SheetIndex = sheet;
            RowIndex = row;
            ColumnIndex = column;
        }

        /// <summary>
        /// Each part that fails int.TryParse, including null, stays 0 rather than throwing. For
        /// example, ("2", "x", "4") gives sheet 2, row 0 and column 4.
        /// </summary>
        public ExcelCoordinates(string sheet, string row, string column)
        {
            if (int.TryParse(sheet, out var sheetIndex))
            {
                SheetIndex = sheetIndex;
            }

            if (int.TryParse(row, out var rowIndex))
            {
                RowIndex = rowIndex;
            }

            if (int.TryParse(column, out var columnIndex))
            {
                ColumnIndex = columnIndex;
            }
        }

        /// <summary>
        /// XlsCell takes column before row, the reverse of this class's constructors.
        /// </summary>
        public XlsCell ToCell() => new XlsCell(SheetIndex, ColumnIndex, RowIndex);

        public static ExcelCoordinates FromCell(XlsCell cell) => new ExcelCoordinates(
            cell.Sheet, cell.Row, cell.Column);

        public SheetCell ToDalCell(IWorkbook workbook)
        {
            if (workbook == null)
            {
                throw new ArgumentNullException(nameof(workbook));
            }

            // Sheet 0 becomes -1 and is replaced by workbook.ActiveSheet. Coordinates (2, 5, 3)
            // produce sheet 1, column 2 and row 4.
            var sheetIndex = SheetIndex - 1;
            if (sheetIndex < 0)
            {
                sheetIndex = workbook.ActiveSheet;
            }

            // Seems that there could be an offset of one here

            return new SheetCell(sheetIndex, ColumnIndex - 1, RowIndex - 1);
        }
    }
}
