// Stands in for FlexCel's address types: cell addresses in A1 notation, cell ranges, named ranges and the token
// texts of formulas. Rows and columns are 1-based, as in FlexCel; NPOI reads and writes the A1 texts.
using System;
using NPOI.SS;
using NPOI.SS.Util;

namespace FlexCel.Core
{
    /// <summary>
    /// A cell address, optionally on a named sheet. CellRef reads and writes it in A1 notation with NPOI's
    /// CellReference.
    /// </summary>
    public class TCellAddress
    {
        public TCellAddress()
        {
            Row = 1;
            Col = 1;
        }

        public TCellAddress(int row, int col)
            : this(null, row, col, false, false)
        {
        }

        public TCellAddress(string sheet, int row, int col, bool rowAbsolute, bool colAbsolute)
        {
            Sheet = sheet;
            Row = row;
            Col = col;
            RowAbsolute = rowAbsolute;
            ColAbsolute = colAbsolute;
        }

        public string Sheet { get; private set; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        private bool RowAbsolute { get; set; }
        private bool ColAbsolute { get; set; }

        /// <summary>
        /// The address as text, such as "B3", "$B$3" or "'My Sheet'!B3". Setting it reads such a text and throws
        /// an ArgumentException when it is not a cell address.
        /// </summary>
        public string CellRef
        {
            get => new CellReference(string.IsNullOrEmpty(Sheet) ? null : Sheet, Row - 1, Col - 1, RowAbsolute, ColAbsolute).FormatAsString();
            set
            {
                if (value == null) throw new ArgumentNullException(nameof(value));
                if (!TryParseSheet(value, out string sheet, out string local) || !TryParseCell(local, out CellReference cell))
                    throw new ArgumentException("Invalid cell reference: " + value);
                Sheet = sheet;
                Row = cell.Row + 1;
                Col = cell.Col + 1;
                RowAbsolute = cell.IsRowAbsolute;
                ColAbsolute = cell.IsColAbsolute;
            }
        }

        /// <summary>
        /// Splits "Sheet!Ref" into the sheet name (unquoted; null when there is none) and the local reference, which
        /// holds no "!". Returns false when NPOI can't read the sheet name, such as a quoted one that is not closed.
        /// </summary>
        public static bool TryParseSheet(string address, out string sheet, out string local)
        {
            sheet = null;
            local = address;
            if (address == null) return false;
            int bang = address.LastIndexOf('!');
            if (bang < 0) return true;
            local = address.Substring(bang + 1);
            try
            {
                sheet = new CellReference(address.Substring(0, bang) + "!A1").SheetName;
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a cell such as "B3" or "$B$3" within the xlsx grid; names, whole rows and columns are not cells.
        /// </summary>
        internal static bool TryParseCell(string text, out CellReference cell)
        {
            cell = null;
            try
            {
                if (!string.IsNullOrEmpty(text) && CellReference.ClassifyCellReference(text, SpreadsheetVersion.EXCEL2007) == NameType.Cell)
                    cell = new CellReference(text);
            }
            catch (ArgumentException)
            {
            }
            return cell != null;
        }
    }

    /// <summary>
    /// A block between two cell addresses.
    /// </summary>
    public class TCellAddressRange
    {
        public TCellAddressRange(TCellAddress topLeft, TCellAddress bottomRight)
        {
            TopLeft = topLeft;
            BottomRight = bottomRight;
        }

        public TCellAddress TopLeft { get; }

        public TCellAddress BottomRight { get; }
    }

    /// <summary>
    /// A block of cells on one sheet, with 1-based rows and columns.
    /// </summary>
    public class TXlsCellRange
    {
        public TXlsCellRange()
        {
        }

        /// <summary>
        /// Reads "B2" or "B2:D5" (with or without $). Throws an ArgumentException for anything else, such as a name.
        /// </summary>
        public TXlsCellRange(string range)
        {
            if (range == null) throw new ArgumentNullException(nameof(range));
            var ends = range.Split(':');
            if (ends.Length > 2
                || !TCellAddress.TryParseCell(ends[0], out CellReference first)
                || !TCellAddress.TryParseCell(ends[ends.Length - 1], out CellReference last))
                throw new ArgumentException("Invalid range: " + range);
            Top = Math.Min(first.Row, last.Row) + 1;
            Bottom = Math.Max(first.Row, last.Row) + 1;
            Left = Math.Min(first.Col, last.Col) + 1;
            Right = Math.Max(first.Col, last.Col) + 1;
        }

        public TXlsCellRange(int top, int left, int bottom, int right)
        {
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }

        public int Top { get; set; }
        public int Left { get; set; }
        public int Bottom { get; set; }
        public int Right { get; set; }

        public int RowCount => Bottom - Top + 1;

        public int ColCount => Right - Left + 1;

        internal string ToA1()
        {
            return new CellRangeAddress(Top - 1, Bottom - 1, Left - 1, Right - 1).FormatAsString();
        }
    }

    /// <summary>
    /// Built-in names that Excel gives a special meaning.
    /// </summary>
    public enum InternalNameRange
    {
        Print_Area
    }

    /// <summary>
    /// A defined name that refers to a block of cells. SheetIndex is the 1-based sheet the block is on; CellRef is
    /// the text the name refers to, such as "Sheet1!$A$1:$C$9".
    /// </summary>
    public class TXlsNamedRange : TXlsCellRange
    {
        private const string BuiltInPrefix = "_xlnm.";

        public int SheetIndex { get; set; }

        public string CellRef { get; set; }

        public static string GetInternalName(InternalNameRange name)
        {
            return BuiltInPrefix + name;
        }

        internal static bool SameName(string a, string b)
        {
            return string.Equals(StripBuiltIn(a), StripBuiltIn(b), StringComparison.OrdinalIgnoreCase);
        }

        private static string StripBuiltIn(string name)
        {
            return name != null && name.StartsWith(BuiltInPrefix, StringComparison.OrdinalIgnoreCase) ? name.Substring(BuiltInPrefix.Length) : name;
        }
    }

    public enum TFormulaToken
    {
        fmRangeSep
    }

    public static class TFormulaMessages
    {
        public static string TokenString(TFormulaToken token)
        {
            switch (token)
            {
                case TFormulaToken.fmRangeSep:
                    return ":";
                default:
                    throw new ArgumentOutOfRangeException(nameof(token));
            }
        }
    }
}
