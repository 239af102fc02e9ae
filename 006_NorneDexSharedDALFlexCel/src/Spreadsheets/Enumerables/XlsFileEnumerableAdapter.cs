using System;
using System.Collections.Generic;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Enumerables
{
    /// <summary>
    /// The values of a block of cells of an XlsFile.
    /// </summary>
    public class XlsFileEnumerableAdapter
    {
        private readonly SheetRange _range;
        private readonly XlsFile _xls;

        public XlsFileEnumerableAdapter(SheetRange range, XlsFile xls)
        {
            _range = range;
            _xls = xls ?? throw new ArgumentNullException(nameof(xls));
        }

        /// <summary>
        /// The values of the block's cells row by row, formula cells by their result; empty cells are left out.
        /// </summary>
        public IEnumerable<object> GetValues()
        {
            foreach (var cell in _range.Enumerate())
            {
                int format = -1;
                object value = _xls.GetCellValue(cell.Sheet + 1, cell.Row + 1, cell.Column + 1, ref format);
                if (value is TFormula formula) value = formula.Result;
                if (value is TRichString richString) value = richString.Value;
                if (value != null) yield return value;
            }
        }
    }
}
