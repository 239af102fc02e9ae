/*
 * Converter that groups grid rows by the display text each row shows in the column given at
 * construction.
 */
using System;
using System.Globalization;
using NorneDex.Native.Domain.Xls;
using Xamarin.Forms;

namespace cyrolin.Core.Model.List
{
    /// <summary>
    /// Groups the rows of a grid by the text they show in one column.
    /// </summary>
    public class RowResultItem2GroupConverter : IValueConverter
    {
        private readonly ColumnInformation _column;

        public RowResultItem2GroupConverter(ColumnInformation column)
        {
            // The column is required, so a null column throws at construction instead of failing
            // later in Convert.
            _column = column ?? throw new ArgumentNullException(nameof(column));
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Values that are not rows, and rows with no text for this column's Id, all give null,
            // so they fall into the same group.
            return value is RowResultItem2 row && row.DisplayTexts.TryGetValue(_column.Id, out var text) ? text : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back throws, so only one-way bindings work.
            throw new NotSupportedException();
        }
    }
}
