/*
 * Exposes a rectangular range of one workbook sheet as a list of rows, addressed by zero-based row
 * and column numbers relative to the range, and reads, inserts, updates and deletes those rows
 * through the workbook. Rows are keyed by list column. A row can be picked by its position or by
 * matching column values, which ResolveIdValues turns into a position by scanning every row.
 * Inserts and deletes change the workbook first and then resize Block, so later calls see the new
 * row count. Block is changed only by this class's own inserts and deletes, so other changes to
 * the sheet are not reflected in it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists.LowLevel;

namespace NorneDex.Shared.DAL.Spreadsheets.Lists.LowLevel
{
    /// <summary>
    /// Implements an ILowLevelListAdapter for the given SheetRange in the given IWorkbook
    /// </summary>
    public class WorkbookLowLevelListAdapter : ILowLevelListAdapter
    {
        /// <summary>
        /// The range the list covers. Inserts and deletes replace only its height, through
        /// With(null, null, height).
        /// </summary>
        public SheetRange Block { get; private set; }
        public IWorkbook Workbook { get; private set; }

        /// <summary>
        /// Rejects a null workbook and a block whose sheet index is not below the workbook's sheet
        /// count. Nothing else about the block, such as its size, is checked here.
        /// </summary>
        public WorkbookLowLevelListAdapter(SheetRange block, IWorkbook workbook)
        {
            if (workbook == null)
            {
                throw new ArgumentNullException(nameof(workbook));
            }

            if (block.Location.Sheet >= workbook.SheetCount)
            {
                throw new ArgumentOutOfRangeException(nameof(block), "Illegal sheet id");
            }

            Block = block;
            Workbook = workbook;
        }

        /// <summary>
        /// When set, it receives the list column, the absolute cell and the raw value of every cell
        /// that ReadRow reads, and its result replaces that value. ResolveIdValues and UpdateRow
        /// read through ReadRow, so both matching and returned rows see converted values.
        /// </summary>
        [Obsolete("Redesign ListAdapter to let the enduser directly work with list cells")]
        public Func<int, SheetCell, object, object> CellValueConverter { get; set; }

        public int ColumnCount => Block.Width;

        /// <summary>
        /// List row i sits i rows below Block.Location. With this count the block's final row is
        /// never addressed as a list row.
        /// </summary>
        public int RowCount => Block.Height - 1;

        /// <summary>
        /// Where an added row goes: after the last row that holds a value. A list over a fixed range with blank rows
        /// at its end gets it in the first of them, inside the range; any other list grows at its end.
        /// </summary>
        private int AppendIndex
        {
            get
            {
                // Walks upward from RowCount while the row just above the candidate has only null
                // or empty-string cells. With RowCount 5 and rows 3 and 4 blank it returns 3, and
                // with every row blank it returns 0.
                var index = RowCount;
                while (index > 0 && Enumerable.Range(0, ColumnCount)
                    .Select(column => Workbook.GetCellValue(Block.Location.Shift(0, column, index - 1)))
                    .All(value => value == null || value is string text && text.Length == 0))
                {
                    index--;
                }

                return index;
            }
        }

        /// <summary>
        /// The returned index is where the appended row landed.
        /// </summary>
        public Task<int> CreateRowAsync(LowLevelListRowData data)
        {
            return CreateRowAsync(data, AppendIndex);
        }

        public Task<int> CreateRowAsync(LowLevelListRowData data, int index)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            return CreateRowsAsync(
                new[] {data},
                index);
        }

        public Task<int> CreateRowsAsync(IReadOnlyList<LowLevelListRowData> data, bool skipRecalc = false)
        {
            return CreateRowsAsync(
                data,
                AppendIndex,
                skipRecalc);
        }

        public async Task<int> CreateRowsAsync(IReadOnlyList<LowLevelListRowData> data, int index, bool skipRecalc = false)
        {
            // Index may equal RowCount, which inserts after the last list row. Anything outside
            // 0..RowCount throws before the workbook is touched.
            if (index < 0 || index > RowCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            if (data.Count < 1)
            {
                throw new ArgumentException("data must not be empty", nameof(data));
            }

            // Each row must be non-null and use only columns 0..ColumnCount-1. An empty row
            // passes, and the inserted row then gets no values written.
            if (data
                .Any(row =>
                {
                    if (row == null)
                    {
                        return true;
                    }
                    if (row.Count > 0
                    && (row.Keys.Min() < 0 || row.Keys.Max() >= ColumnCount))
                    {
                        return true;
                    }
                    return false;
                }))
            {
                throw new ArgumentOutOfRangeException(nameof(data), "Illegal columns in row");
            }

            // The inserted rows are as wide as Block, data.Count high, and start index rows below
            // Block.Location. For index 2 and three rows they become list rows 2 to 4.
            var rowTarget = Block.With(null, null, data.Count)
                .Shift(0, 0, index);

            // InsertRange gets a one-row reference: the row just above the insertion point, or
            // list row 0 itself when inserting at the top, since no row above it lies inside the
            // block.
            var rowRef = rowTarget.With(null, null, 1)
                .Shift(0,
                    0,
                    index > 0 ? -1 : 0);

            // Rows are opened in the sheet before any value is written, so the values below go
            // into the new rows and not over existing ones.
            Workbook.InsertRange(rowRef,
                rowTarget.Location,
                data.Count);

            for (int rowOffset = 0; rowOffset < data.Count; rowOffset++)
            {
                var row = data[rowOffset];

                // Enumerate yields absolute cells, so GetColIndex maps each one back to a list
                // column to look up the row's value. Columns missing from the row keep whatever
                // the insert left in them.
                foreach (var cell in rowTarget
                    .Shift(0, 0, rowOffset)
                    .With(null, null, 1)
                    .Enumerate())
                {
                    if (row.TryGetValue(GetColIndex(cell.Column), out var cellValue))
                    {
                        Workbook.SetCellValue(cell, cellValue);
                    }
                }
            }

            if (!skipRecalc)
            {
                // Several rows trigger one recalculation of the whole workbook. A single row
                // instead recalculates each of its cells in turn.
                if (data.Count > 1)
                {
                    await Workbook.RecalculateAsync(false);
                }
                else
                {
                    foreach (var rowCell in rowTarget.Enumerate())
                    {
                        await Workbook.RecalculateAsync(rowCell, false);
                    }
                }
            }

            // update our block; Do this after recalculation to avoid recalculating self-updated added rows
            Block = Block.With(null, null, Block.Height + data.Count);
            // The given index is returned, and the new rows now occupy index to index + data.Count
            // - 1.
            return index;
        }

        public LowLevelListRowData ReadRow(int index)
        {
            var indices = Enumerable.Range(0, Block.Width).ToArray();
            return ReadRow(index, indices);
        }

        public LowLevelListRowData ReadRow(int index, int[] columnIndices)
        {
            // Valid indices are 0..RowCount-1. An empty columnIndices yields an empty row, and a
            // repeated index reads the same cell again.
            if (index < 0 || index >= RowCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            if (columnIndices.Length > 0)
            {
                if (columnIndices.Min() < 0 || columnIndices.Max() >= ColumnCount)
                {
                    throw new ArgumentOutOfRangeException(nameof(columnIndices), "Illegal columns");
                }
            }

            // Keys are list columns within 0..ColumnCount-1, so UpdateRow accepts the result as
            // data.
            var row = new LowLevelListRowData();

            foreach (var colIndex in columnIndices)
            {
                var readCell = Block.Location.Shift(0, colIndex, index);
                object cellValue = Workbook.GetCellValue(readCell);
                if (CellValueConverter != null)
                {
                    cellValue = CellValueConverter(colIndex, readCell, cellValue);
                }

                row[colIndex] = cellValue;
            }

            return row;
        }

        public LowLevelListRowData ReadRow(LowLevelListRowData idValues,
            LowLevelListAdapterMultiMatchBehavior multiMatchBehavior)
        {
            var indices = Enumerable.Range(0, Block.Width).ToArray();
            return ReadRow(idValues,
                multiMatchBehavior,
                indices);
        }

        public LowLevelListRowData ReadRow(LowLevelListRowData idValues,
            LowLevelListAdapterMultiMatchBehavior multiMatchBehavior,
            int[] columnIndices)
        {
            if (idValues == null)
            {
                throw new ArgumentNullException(nameof(idValues));
            }

            // Column checks run before the row scan in ResolveIdValues, so bad input fails without
            // reading the sheet.
            if (idValues.Count > 0)
            {
                if (idValues.Keys.Min() < 0 || idValues.Keys.Max() >= ColumnCount)
                {
                    throw new ArgumentOutOfRangeException(nameof(idValues), "Illegal columns in row");
                }
            }

            if (columnIndices.Length > 0)
            {
                if (columnIndices.Min() < 0 || columnIndices.Max() >= ColumnCount)
                {
                    throw new ArgumentOutOfRangeException(nameof(columnIndices), "Illegal columns");
                }
            }

            int index = ResolveIdValues(idValues, multiMatchBehavior);
            return ReadRow(index,columnIndices);
        }

        public LowLevelListRowData UpdateRow(int index, LowLevelListRowData data)
        {
            if (index < 0 || index >= RowCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            if (data.Count > 0)
            {
                if (data.Keys.Min() < 0 || data.Keys.Max() >= ColumnCount)
                {
                    throw new ArgumentOutOfRangeException(nameof(data), "Illegal columns in row");
                }
            }


            // Only the columns present in data are written and the others keep their values. An
            // empty data writes nothing.
            foreach (var cell in data)
            {
                Workbook.SetCellValue(
                    Block.Location.Shift(0, cell.Key, index),
                    cell.Value);
            }

            // Returns every column read back after writing, so the result shows what the sheet now
            // holds, including any CellValueConverter output, and not the values passed in.
            return ReadRow(index);
        }

        public LowLevelListRowData UpdateRow(LowLevelListRowData idValues,
            LowLevelListRowData data, LowLevelListAdapterMultiMatchBehavior multiMatchBehavior)
        {
            if (idValues == null)
            {
                throw new ArgumentNullException(nameof(idValues));
            }

            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            if (idValues.Count > 0)
            {
                if (idValues.Keys.Min() < 0 || idValues.Keys.Max() >= ColumnCount)
                {
                    throw new ArgumentOutOfRangeException(nameof(idValues), "Illegal columns in row");
                }
            }

            if (data.Count > 0)
            {
                if (data.Keys.Min() < 0 || data.Keys.Max() >= ColumnCount)
                {
                    throw new ArgumentOutOfRangeException(nameof(data), "Illegal columns in row");
                }
            }

            int index = ResolveIdValues(idValues, multiMatchBehavior);
            return UpdateRow(index, data);
        }

        public Task DeleteRowAsync(int index, bool skipRefresh = false)
        {
            return DeleteRowsAsync(index, 1, skipRefresh);
        }

        public Task DeleteRowAsync(LowLevelListRowData idValues,
            LowLevelListAdapterMultiMatchBehavior multiMatchBehavior, bool skipRefresh = false)
        {
            if (idValues == null)
            {
                throw new ArgumentNullException(nameof(idValues));
            }

            if (idValues.Count > 0)
            {
                if (idValues.Keys.Min() < 0 || idValues.Keys.Max() >= ColumnCount)
                {
                    throw new ArgumentOutOfRangeException(nameof(idValues), "Illegal columns in row");
                }
            }

            int index = ResolveIdValues(idValues, multiMatchBehavior);
            return DeleteRowAsync(index, skipRefresh);
        }

        public async Task DeleteRowsAsync(int index, int count, bool skipRefresh = false)
        {
            // Count must be at least 1.
            if (index < 0 || index >= RowCount)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }

            if (count < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(count));
            }

            // The deleted range spans Block's full width and covers count rows starting at list
            // row index.
            var range = Block.With(null, null, count)
                .Shift(0, 0, index);

            Workbook.DeleteRange(range);
            
            if (!skipRefresh)
            {
                // refresh all cached values
                using (var ms = new MemoryStream())
                {
                    // The saved bytes are discarded; only the save's effect on the workbook is
                    // kept.
                    await Workbook.SaveAsync(ms);
                }
            }

            // Block shrinks by count whether or not the refresh ran.
            Block = Block.With(null, null, Block.Height - count);
        }

        /// <summary>
        /// Reads every list row in full and keeps each row whose values equal idValues in every
        /// given column, after NormalizeValue on both sides. An int 5 therefore matches a stored
        /// 5.0, and an empty string matches an empty cell. An empty idValues matches every row.
        /// </summary>
        private int ResolveIdValues(LowLevelListRowData idValues, LowLevelListAdapterMultiMatchBehavior multiMatchBehavior)
        {
            if (idValues == null)
            {
                throw new ArgumentNullException(nameof(idValues));
            }

            IList<int> possibleMatches = new List<int>();

            for (int rowIndex = 0; rowIndex < RowCount; rowIndex++)
            {
                var row = ReadRow(rowIndex);

                bool match = true;

                foreach (var kvp in idValues)
                {
                    if (!object.Equals(
                        FlexCel.Utils.XlsFileHelper.NormalizeValue(kvp.Value),
                        FlexCel.Utils.XlsFileHelper.NormalizeValue(row[kvp.Key])))
                    {
                        match = false;
                        break;
                    }
                }

                if (match)
                {
                    possibleMatches.Add(rowIndex);
                }
            }

            if (possibleMatches.Count == 0)
            {
                // No match throws ListRowNotFoundException whatever multiMatchBehavior is.
                throw new FlexCel.Spreadsheets.ListRowNotFoundException();
            }

            // Matches are collected in row order, so the first one has the lowest index.
            int takeRowIndex = possibleMatches[0];

            if (possibleMatches.Count > 1)
            {
                // With more than one match, TakeFirstMatch keeps the lowest index, RaiseError
                // throws ArgumentException and any other value throws NotImplementedException. A
                // single match never reaches this switch.
                switch (multiMatchBehavior)
                {
                    case LowLevelListAdapterMultiMatchBehavior.TakeFirstMatch:
                        break;
                    case LowLevelListAdapterMultiMatchBehavior.RaiseError:
                        throw new ArgumentException("Id values ambiguous", nameof(idValues));
                    default:
                        throw new NotImplementedException($"Unknown {nameof(multiMatchBehavior)}: {multiMatchBehavior}.");
                }
            }

            return takeRowIndex;
        }

        private int GetColIndex(int iXlsCol)
        {
            // Turns an absolute sheet column into a list column: with Block starting at column 3,
            // column 5 becomes list column 2.
            return iXlsCol - this.Block.Location.Column;
        }
    }
}
