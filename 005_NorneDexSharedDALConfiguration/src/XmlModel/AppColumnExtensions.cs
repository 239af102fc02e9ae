using System;
using System.Globalization;
using NorneDex.Shared.DAL.Configuration.Model.Lists;

namespace NorneDex.Shared.DAL.Configuration.XmlModel
{
    /// <summary>
    /// Reads the 1-based column number that a column index is written as.
    /// </summary>
    public static class AppColumnExtensions
    {
        /// <summary>
        /// "3" gives 3; text that is not a number, such as "distance", or null gives null.
        /// </summary>
        public static int? ParseIndex(this string index)
        {
            return int.TryParse(index, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : (int?)null;
        }

        public static int? ParseIndex(this AppColumn column)
        {
            return column.Index.ParseIndex();
        }

        /// <summary>
        /// The column's type attribute as a <see cref="ColumnType"/>, case-insensitively; null when it names none.
        /// </summary>
        public static ColumnType? ParseType(this AppColumn column)
        {
            return ParseColumnType(column.Type);
        }

        /// <summary>
        /// The column's detail type attribute as a <see cref="ColumnType"/>; null when it names none.
        /// </summary>
        public static ColumnType? ParseDetailType(this AppColumn column)
        {
            return ParseColumnType(column.DetailType);
        }

        private static ColumnType? ParseColumnType(string type)
        {
            return Enum.TryParse(type, true, out ColumnType value) && !int.TryParse(type, out _) ? value : (ColumnType?)null;
        }
    }
}
