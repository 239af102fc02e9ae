/*
 * An immutable cell position, passed to the constructor as sheet, then column, then row.
 */
namespace NorneDex.Native.Domain.Xls
{
    public struct XlsCell
    {
        public int Sheet { get; }
        public int Column { get; }
        public int Row { get; }

        public XlsCell(int sheet, int column, int row)
        {
            Sheet = sheet;
            Column = column;
            Row = row;
        }
    }
}
