using System.Collections.Generic;

namespace NorneDex.Shared.DAL.Spreadsheets.Lists
{
    /// <summary>
    /// A list on a sheet, read cell by cell: rows and columns are zero-based offsets into its data block.
    /// </summary>
    public interface IListAdapter2
    {
        /// <summary>
        /// The list's data rows, without the header row.
        /// </summary>
        SheetRange DataBlock { get; }

        SheetCell GetCell(int row, int column);

        /// <summary>
        /// The header text of a column, or null when the list has no header row.
        /// </summary>
        string GetHeaderText(int column);

        IEnumerable<int> EnumerateRows();

        /// <summary>
        /// The rows to show: rows with content, and of those only the ones the list's visibility column allows.
        /// </summary>
        IEnumerable<int> EnumerateVisibleRows();
    }
}
