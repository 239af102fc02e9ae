using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists.LowLevel
{
    /// <summary>
    /// A list on a sheet, read and changed row by row with values keyed by zero-based column offset.
    /// </summary>
    public interface ILowLevelListAdapter
    {
        int ColumnCount { get; }

        int RowCount { get; }

        /// <summary>
        /// Appends a row and returns its index.
        /// </summary>
        Task<int> CreateRowAsync(LowLevelListRowData data);

        Task<int> CreateRowsAsync(IReadOnlyList<LowLevelListRowData> data, bool skipRecalc = false);

        LowLevelListRowData ReadRow(int index, int[] columnIndices);

        LowLevelListRowData ReadRow(LowLevelListRowData idValues, LowLevelListAdapterMultiMatchBehavior multiMatchBehavior, int[] columnIndices);

        LowLevelListRowData UpdateRow(LowLevelListRowData idValues, LowLevelListRowData data, LowLevelListAdapterMultiMatchBehavior multiMatchBehavior);

        Task DeleteRowAsync(int index, bool skipRefresh = false);

        Task DeleteRowAsync(LowLevelListRowData idValues, LowLevelListAdapterMultiMatchBehavior multiMatchBehavior, bool skipRefresh = false);

        Task DeleteRowsAsync(int index, int count, bool skipRefresh = false);
    }
}
