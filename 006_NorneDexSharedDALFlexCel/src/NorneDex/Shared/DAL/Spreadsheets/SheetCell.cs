namespace NorneDex.Shared.DAL.Spreadsheets
{
    /// <summary>
    /// A cell of a workbook, with zero-based sheet, column and row.
    /// </summary>
    public struct SheetCell
    {
        public SheetCell(int sheet, int column, int row)
        {
            Sheet = sheet;
            Column = column;
            Row = row;
        }

        public int Sheet { get; }

        public int Column { get; }

        public int Row { get; }

        /// <summary>
        /// A copy with the given parts replaced; parts left null stay as they are.
        /// </summary>
        public SheetCell With(int? sheet = null, int? column = null, int? row = null)
        {
            return new SheetCell(sheet ?? Sheet, column ?? Column, row ?? Row);
        }

        /// <summary>
        /// The cell the given number of sheets, columns and rows away.
        /// </summary>
        public SheetCell Shift(int sheet, int column, int row)
        {
            return new SheetCell(Sheet + sheet, Column + column, Row + row);
        }
    }
}
