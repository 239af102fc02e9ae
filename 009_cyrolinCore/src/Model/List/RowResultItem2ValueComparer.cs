using System;
using System.Collections.Generic;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Xls;

namespace cyrolin.Core.Model.List
{
    /// <summary>
    /// Sorts the rows of a grid by their value in one column, as the values themselves compare
    /// (numbers as numbers, dates as dates), not by the text shown.
    /// </summary>
    public class RowResultItem2ValueComparer : IComparer<object>
    {
        private readonly ColumnInformation _column;

        public RowResultItem2ValueComparer(ColumnInformation column)
        {
            _column = column ?? throw new ArgumentNullException(nameof(column));
        }

        public int Compare(object x, object y)
        {
            return ObjectComparer.Default.Compare(GetValue(x), GetValue(y));
        }

        private object GetValue(object row)
        {
            return row is RowResultItem2 item && item.NativeValues.TryGetValue(_column.Id, out var value) ? value : null;
        }
    }
}
