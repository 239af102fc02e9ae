// Stands in for FlexCel's address types: cell addresses in A1 notation, cell ranges, named ranges and the token
// texts of formulas. Rows and columns are 1-based, as in FlexCel.
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace FlexCel.Core
{
    /// <summary>
    /// A cell address, optionally on a named sheet. CellRef reads and writes it in A1 notation.
    /// </summary>
    public class TCellAddress
    {
        private static readonly Regex CellPattern = new Regex(@"^(\$?)([A-Za-z]{1,3})(\$?)([0-9]{1,7})$");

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
            get
            {
                var local = (ColAbsolute ? "$" : "") + ColumnToLetters(Col) + (RowAbsolute ? "$" : "") + Row;
                return string.IsNullOrEmpty(Sheet) ? local : QuoteSheetName(Sheet) + "!" + local;
            }
            set
            {
                if (value == null) throw new ArgumentNullException(nameof(value));
                if (!TryParseSheet(value, out string sheet, out string local))
                    throw new ArgumentException("Invalid cell reference: " + value);
                if (!TryParseCell(local, out int row, out int col, out bool rowAbsolute, out bool colAbsolute))
                    throw new ArgumentException("Invalid cell reference: " + value);
                Sheet = sheet;
                Row = row;
                Col = col;
                RowAbsolute = rowAbsolute;
                ColAbsolute = colAbsolute;
            }
        }

        /// <summary>
        /// Splits "Sheet!Ref" into the sheet name (unquoted; null when there is none) and the local reference. Returns
        /// false when a quoted sheet name is not closed.
        /// </summary>
        public static bool TryParseSheet(string address, out string sheet, out string local)
        {
            sheet = null;
            local = address;
            if (address == null) return false;
            if (address.StartsWith("'"))
            {
                var name = new StringBuilder();
                int i = 1;
                while (i < address.Length)
                {
                    if (address[i] == '\'')
                    {
                        if (i + 1 < address.Length && address[i + 1] == '\'')
                        {
                            name.Append('\'');
                            i += 2;
                            continue;
                        }
                        break;
                    }
                    name.Append(address[i]);
                    i++;
                }
                if (i >= address.Length || i + 1 >= address.Length || address[i + 1] != '!') return false;
                sheet = name.ToString();
                local = address.Substring(i + 2);
                return true;
            }
            int bang = address.LastIndexOf('!');
            if (bang >= 0)
            {
                sheet = address.Substring(0, bang);
                local = address.Substring(bang + 1);
            }
            return true;
        }

        internal static bool TryParseCell(string text, out int row, out int col, out bool rowAbsolute, out bool colAbsolute)
        {
            row = col = 0;
            rowAbsolute = colAbsolute = false;
            var match = CellPattern.Match(text ?? string.Empty);
            if (!match.Success) return false;
            col = LettersToColumn(match.Groups[2].Value);
            row = int.Parse(match.Groups[4].Value);
            colAbsolute = match.Groups[1].Value.Length > 0;
            rowAbsolute = match.Groups[3].Value.Length > 0;
            return row >= 1 && row <= 1048576 && col >= 1 && col <= 16384;
        }

        internal static string ColumnToLetters(int col)
        {
            var letters = new StringBuilder();
            while (col > 0)
            {
                int rest = (col - 1) % 26;
                letters.Insert(0, (char)('A' + rest));
                col = (col - 1) / 26;
            }
            return letters.ToString();
        }

        internal static int LettersToColumn(string letters)
        {
            int col = 0;
            foreach (char c in letters.ToUpperInvariant()) col = col * 26 + (c - 'A' + 1);
            return col;
        }

        internal static string QuoteSheetName(string sheet)
        {
            return Regex.IsMatch(sheet, @"^[A-Za-z_][A-Za-z0-9_.]*$") && !CellPattern.IsMatch(sheet)
                ? sheet
                : "'" + sheet.Replace("'", "''") + "'";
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
            var parts = range.Split(':');
            if (parts.Length > 2
                || !TCellAddress.TryParseCell(parts[0], out int top, out int left, out _, out _))
                throw new ArgumentException("Invalid range: " + range);
            int bottom = top, right = left;
            if (parts.Length == 2 && !TCellAddress.TryParseCell(parts[1], out bottom, out right, out _, out _))
                throw new ArgumentException("Invalid range: " + range);
            Top = Math.Min(top, bottom);
            Bottom = Math.Max(top, bottom);
            Left = Math.Min(left, right);
            Right = Math.Max(left, right);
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
            return new TCellAddress(null, Top, Left, true, true).CellRef + ":" + new TCellAddress(null, Bottom, Right, true, true).CellRef;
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
