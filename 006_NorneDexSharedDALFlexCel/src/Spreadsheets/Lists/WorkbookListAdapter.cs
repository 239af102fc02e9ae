/*
 * Presents a rectangular block of workbook cells as a list of rows keyed by string column ids, on
 * top of a low-level adapter that works only with zero-based column indices inside the data block.
 * Two inverse dictionaries convert between ids and indices in both directions for every read,
 * create, update and delete. The static factories find the block from list configuration or an
 * address, can grow a single start cell into a filled region with ExpandBlock, and split off an
 * optional header row. Read-backs, updates and enumeration use the full set of configured columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Configuration.XmlModel;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists.LowLevel;
using NorneDex.Shared.DAL.Spreadsheets;
using NorneDex.Shared.DAL.Spreadsheets.Lists.LowLevel;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists
{
    public class WorkbookListAdapter : IListAdapter
    {
        /// <summary>
        /// Created over the data block in the constructor and never replaced, so every row index
        /// passed to or returned from it is relative to DataBlock.
        /// </summary>
        private readonly ILowLevelListAdapter _lowLevelAdapter;
        /// <summary>
        /// Id-to-index map with values checked in the constructor to be unique and within 0 to
        /// ColumnCount-1; _columnIdByIndex is its exact inverse.
        /// </summary>
        private readonly Dictionary<string, int> _columnIndexById;
        private readonly Dictionary<int, string> _columnIdByIndex;
        /// <summary>
        /// Ids reported as read-only by IsReadonly; empty when the constructor gets no list.
        /// </summary>
        private readonly HashSet<string> _readonlyColumns;

        public IWorkbook Workbook { get; }
        public SheetRange? HeaderBlock { get; private set; }
        public SheetRange DataBlock { get; private set; }

        [Obsolete("Redesign ListAdapter to let the end user directly work with list cells")]
        public Func<int, SheetCell, object, object> CellValueConverter
        {
            // The field is only ever assigned a WorkbookLowLevelListAdapter, so the getter and
            // setter pass straight through to it; for any other adapter the getter would give null
            // and the setter would do nothing.
            get => (_lowLevelAdapter as WorkbookLowLevelListAdapter)?.CellValueConverter;
            set
            {
                if (_lowLevelAdapter is WorkbookLowLevelListAdapter l)
                {
                    l.CellValueConverter = value;
                }
            }
        }

        public WorkbookListAdapter(ListConfig list, SheetRange? headerBlock, SheetRange dataBlock,
            Dictionary<string, int> columnIds, IReadOnlyDictionary<string, string> columnTypes,
            IWorkbook workbook, IReadOnlyCollection<string> readonlyColumns = null)
        {
            if (list == null) throw new ArgumentNullException(nameof(list));
            if (columnIds == null) throw new ArgumentNullException(nameof(columnIds));
            // Indices must be unique, or two ids would write the same cell and the inverse map
            // built below could not be created.
            if (columnIds.Values.Distinct().Count() != columnIds.Values.Count)
            {
                throw new ArgumentException("Column ids must be unique", nameof(columnIds));
            }
            if (columnIds.Values.Min() < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(columnIds), "Illegal column indices");
            }
            if (columnTypes == null) throw new ArgumentNullException(nameof(columnTypes));
            // Equal counts plus a full key intersection means both dictionaries have exactly the
            // same key set, for example ids {"1","2"} with types for "1" and "2".
            if (columnTypes.Count != columnIds.Count ||
                columnTypes.Keys.Intersect(columnIds.Keys).Count() != columnTypes.Count)
            {
                throw new ArgumentException("columnTypes must match columnIds");
            }

            Workbook = workbook ?? throw new ArgumentNullException(nameof(workbook));
            HeaderBlock = headerBlock;
            DataBlock = dataBlock;
            // The adapter must exist before the upper bound check, because ColumnCount comes from
            // it.
            _lowLevelAdapter = new WorkbookLowLevelListAdapter(DataBlock, workbook);

            // Valid indices run from 0 to ColumnCount-1, so a data block 3 columns wide accepts
            // indices 0, 1 and 2 only.
            if (columnIds.Values.Max() >= _lowLevelAdapter.ColumnCount)
            {
                throw new ArgumentOutOfRangeException(nameof(columnIds), "Illegal column indices");
            }

            _columnIndexById = new Dictionary<string, int>(columnIds);
            // Because the indices were checked to be unique, inverting the pairs cannot produce
            // duplicate keys.
            _columnIdByIndex = columnIds.Select(kvp => new KeyValuePair<int, string>(kvp.Value, kvp.Key))
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            _readonlyColumns = new HashSet<string>(readonlyColumns ?? new string[0]);

            ColumnTypes = columnTypes;
        }

        public IReadOnlyCollection<string> ColumnIds => _columnIndexById.Keys;

        public IReadOnlyDictionary<string, string> ColumnTypes { get; }

        public string GetCaption(string columnId)
        {
            // An unknown id throws rather than returning null; null is kept for "no header block"
            // or an empty header cell.
            if (columnId == null) throw new ArgumentNullException(nameof(columnId));
            if (!_columnIndexById.TryGetValue(columnId, out int columnIndex))
            {
                throw new ArgumentException($"Illegal column id '{columnId}'");
            }

            string caption = null;
            if (HeaderBlock.HasValue)
            {
                // The caption sits in the header row at the column offset of the id, for example
                // index 2 under a header starting at column 4 reads column 6.
                caption = Workbook.GetCellValue(new SheetCell(HeaderBlock.Value.Location.Sheet,
                    HeaderBlock.Value.Location.Column + columnIndex, HeaderBlock.Value.Location.Row))?.ToString();
            }

            return caption;
        }

        public bool IsCalculated(string columnId)
        {
            if (columnId == null) throw new ArgumentNullException(nameof(columnId));
            if (!_columnIndexById.TryGetValue(columnId, out int columnIndex))
            {
                throw new ArgumentException($"Illegal column id '{columnId}'");
            }

            // Only the first row of the data block is checked, so a column counts as calculated
            // when its top data cell is calculated, whatever the lower rows hold.
            return Workbook.IsCellCalculated(new SheetCell(DataBlock.Location.Sheet,
                DataBlock.Location.Column + columnIndex, DataBlock.Location.Row));
        }

        public bool IsReadonly(string columnId)
        {
            if (columnId == null) throw new ArgumentNullException(nameof(columnId));
            // The lookup only validates the id; the answer comes from the read-only set alone.
            if (!_columnIndexById.TryGetValue(columnId, out int columnIndex))
            {
                throw new ArgumentException($"Illegal column id '{columnId}'");
            }

            return _readonlyColumns.Contains(columnId);
        }

        public int GetRowCount()
        {
            return _lowLevelAdapter.RowCount;
        }

        public async Task<ListRowData> CreateRowAsync(ListRowData data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));

            // Unknown ids in the caller's data throw here, before the workbook is touched.
            var lowLevelRow = MapRowData(data);

            var index = await _lowLevelAdapter.CreateRowAsync(lowLevelRow);

            // read back row
            var result =
                _lowLevelAdapter.ReadRow(index, _columnIndexById.Values.ToArray());

            return MapRowData(result, false);
        }

        public async Task CreateRowsAsync(IReadOnlyList<ListRowData> rows,
            bool skipRecalc = false)
        {
            if (rows == null) throw new ArgumentNullException(nameof(rows));

            // All rows are mapped before the single low-level call, so one unknown id fails the
            // whole batch without creating any row.
            var lowLevelRows = rows.Select(r => MapRowData(r)).ToList();

            await _lowLevelAdapter.CreateRowsAsync(lowLevelRows, skipRecalc);
        }

        public ListRowData ReadRow(ListRowData idValues,
            ListAdapterMultiMatchBehavior multiMatchBehavior)
        {
            if (idValues == null) throw new ArgumentNullException(nameof(idValues));

            var lowLevelIdValues = MapRowData(idValues);
            var lowLevelMultiMatchBehavior = MapMultiMatchBehavior(multiMatchBehavior);

            // Requests every configured column, so the returned row is complete and the strict
            // mapping below cannot meet an unknown index.
            LowLevelListRowData lowLevelRow = _lowLevelAdapter.ReadRow(lowLevelIdValues, lowLevelMultiMatchBehavior,
                _columnIndexById.Values.ToArray());

            return MapRowData(lowLevelRow, false);
        }

        public Tuple<ListRowData, ListRowData> UpdateRow(ListRowData idValues, ListRowData data,
            ListAdapterMultiMatchBehavior multiMatchBehavior)
        {
            if (idValues == null) throw new ArgumentNullException(nameof(idValues));
            if (data == null) throw new ArgumentNullException(nameof(data));

            var lowLevelIdValues = MapRowData(idValues);
            var lowLevelData = MapRowData(data);
            var lowLevelMultiMatchBehavior = MapMultiMatchBehavior(multiMatchBehavior);

            // old row is a composition of queried columns and columns involved in this updated row (new value might be null = no change)
            var oldDataFromQuery = ReadRow(idValues, multiMatchBehavior);
            LowLevelListRowData oldData = _lowLevelAdapter.UpdateRow(lowLevelIdValues, lowLevelData,
                lowLevelMultiMatchBehavior);
            // Mapped as partial, so indices the low-level result returns that have no configured
            // id are dropped instead of throwing.
            var oldData2 = MapRowData(oldData, true);

            // Item1 is the full row read before the update; Item2 is the old data reported by the
            // low-level update for the changed columns.
            return Tuple.Create(oldDataFromQuery, oldData2);
        }

        public async Task<ListRowData> DeleteRowAsync(ListRowData idValues,
            ListAdapterMultiMatchBehavior multiMatchBehavior, bool skipRefresh = false)
        {
            if (idValues == null) throw new ArgumentNullException(nameof(idValues));

            var lowLevelIdValues = MapRowData(idValues);
            var lowLevelMultiMatchBehavior = MapMultiMatchBehavior(multiMatchBehavior);

            // make a copy of the row before deleting it
            var row = ReadRow(idValues, multiMatchBehavior);

            await _lowLevelAdapter.DeleteRowAsync(lowLevelIdValues,
                lowLevelMultiMatchBehavior, skipRefresh);

            return row;
        }

        public Task DeleteRowAsync(int index, bool skipRefresh = false)
        {
            // The index is a zero-based row number inside the data block, passed through without
            // any column mapping.
            return _lowLevelAdapter.DeleteRowAsync(index, skipRefresh);
        }

        public Task DeleteRowsAsync(int index, int count, bool skipRefresh = false)
        {
            return _lowLevelAdapter.DeleteRowsAsync(index, count, skipRefresh);
        }

        public IEnumerator<ListRowData> GetEnumerator()
        {
            // RowCount is read again on every pass and rows are read lazily, so rows added or
            // removed while enumerating change what is yielded.
            for (var i = 0; i < _lowLevelAdapter.RowCount; i++)
            {
                var lowLevelRow = _lowLevelAdapter.ReadRow(i,
                    _columnIndexById.Values.ToArray());

                yield return MapRowData(lowLevelRow, false);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Delegates to the typed enumerator so both interfaces yield the same mapped rows.
            using (var enumerator = GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    yield return enumerator.Current;
                }
            }
        }

        public static string GetListAddress(ListConfig list, AppConfig appConfig, IWorkbook workbook)
        {
            if (list == null)
            {
                throw new ArgumentNullException(nameof(list));
            }

            if (appConfig == null)
            {
                throw new ArgumentNullException(nameof(appConfig));
            }

            if (workbook == null)
            {
                throw new ArgumentNullException(nameof(workbook));
            }

            // An explicit address in the list config takes precedence over any default.
            var address = list.Address;

            if (address == null)
            {
                var defaultSheetName = appConfig.GetDefaultSheetName(list);
                if (defaultSheetName != null)
                {
                    int sheetIndex = workbook.GetSheetIndex(defaultSheetName);
                    // Without an address, the list starts at the top-left cell of its default
                    // sheet.
                    address = workbook.GetAddress(new SheetCell(sheetIndex, 0, 0));
                }
                else
                {
                    // With neither an address nor a default sheet, the list starts at A1 of
                    // whatever sheet ParseRange resolves to.
                    address = "A1";
                }
            }

            return address;
        }

        public static WorkbookListAdapter FromAppConfig(string listId, AppConfig appConfig, IWorkbook workbook)
        {
            if (listId == null)
            {
                throw new ArgumentNullException(nameof(listId));
            }
            if (appConfig == null)
            {
                throw new ArgumentNullException(nameof(appConfig));
            }
            if (workbook == null)
            {
                throw new ArgumentNullException(nameof(workbook));
            }

            // The first list whose Id equals listId is used when several match.
            var list = appConfig.GetLists().FirstOrDefault(x => x.Id == listId);
            if (list == null)
            {
                throw new ArgumentException($"List '{listId}' not found", nameof(listId));
            }

            return FromAppConfig(list, appConfig, workbook);
        }

        public static WorkbookListAdapter FromAppConfig(ListConfig list, AppConfig appConfig, IWorkbook workbook)
        {
            if (list == null)
            {
                throw new ArgumentNullException(nameof(list));
            }

            if (appConfig == null)
            {
                throw new ArgumentNullException(nameof(appConfig));
            }

            if (workbook == null)
            {
                throw new ArgumentNullException(nameof(workbook));
            }

            SheetRange range;
            try
            {
                var address = GetListAddress(list, appConfig, workbook);
                // The default sheet name is passed so an address without a sheet part resolves to
                // the list's own sheet.
                range = workbook.ParseRange(address, appConfig.GetDefaultSheetName(list));
            }
            catch (ArgumentException)
            {
                // Any ArgumentException from building or parsing the address surfaces as
                // NotSupportedException, so callers see one error type for a bad address.
                throw new NotSupportedException("List does not contain valid address");
            }

            if (range.IsCell)
            {
                // A single start cell grows to the filled region; no empty columns are bridged,
                // but up to list.MaxEmptyRows consecutive empty rows are.
                range = ExpandBlock(workbook, range, true, true, 0, list.MaxEmptyRows);
            }

            SheetRange? headerBlock = null;
            // The block is made one row taller than the range; for rows 0 to 4 (height 5) the
            // block spans rows 0 to 5 (height 6).
            var dataBlock = new SheetRange(range.Location, range.Width, range.Height + 1);
            if (list.HeaderAvailable)
            {
                headerBlock = new SheetRange(dataBlock.Location, dataBlock.Width, 1);
                // With a header, the first row becomes the header and the data starts one row
                // lower with one row less; rows 0 to 5 give header row 0 and data rows 1 to 5.
                dataBlock = new SheetRange(dataBlock.Location.With(row: dataBlock.Location.Row + 1),
                    dataBlock.Width, dataBlock.Height - 1);
            }

            var columns = GetColumns(list, dataBlock);
            // Configured column numbers are one-based, so column 3 gets id "3" and zero-based
            // index 2 inside the data block.
            var columnIds = columns.ToDictionary(c => c.Key.ToString(), c => c.Key - 1);
            var columnTypes = columns.ToDictionary(c => c.Key.ToString(), c => c.Value);

            var readonlyColumns = new List<string>(); // no direct readonlys column setting for lists

            return new WorkbookListAdapter(list, headerBlock, dataBlock, columnIds, columnTypes, workbook,
                readonlyColumns);
        }

        public static WorkbookListAdapter FromListAddress(string listAddress, IWorkbook workbook, bool headerless = false)
        {
            if (listAddress == null)
            {
                throw new ArgumentNullException(nameof(listAddress));
            }
            if (workbook == null)
            {
                throw new ArgumentNullException(nameof(workbook));
            }

            // Unlike FromAppConfig, the address is parsed without a default sheet name.
            SheetRange range = workbook.ParseRange(listAddress);
            if (range.IsCell)
            {
                // A single cell expands with no empty columns or rows bridged.
                range = ExpandBlock(workbook, range, true, true, 0, 0);
            }
            SheetRange? headerBlock = null;
            SheetRange dataBlock;

            if (headerless)
            {
                // Without a header, the whole range is data and is extended by one more row.
                dataBlock = range.Increase(height: 1);
            }
            else
            {
                // The first row of the range is the header.
                headerBlock = range.With(height: 1);
                dataBlock = range.Shift(0, 0, 1);
            }

            // Ids are "1" to the block width, mapped to indices 0 to width-1, so a 3-wide block
            // gives "1"→0, "2"→1, "3"→2.
            var columnIds = Enumerable.Range(0, dataBlock.Width).ToDictionary(i => (i + 1).ToString(), i => i);
            var columnTypes = columnIds.Keys.ToDictionary(c => c, c => (string) null);

            // Columns carry no types, and the constructor gets a ListConfig built from an empty
            // content item because it rejects a null list.
            return new WorkbookListAdapter(new ListConfig(new AppExcelContentItem()), headerBlock, dataBlock, columnIds, columnTypes, workbook);
        }

        public static SheetRange ExpandBlock(IWorkbook workbook, SheetRange block,
            bool expandCols, bool expandRows, int maxEmptyCols = 0, int maxEmptyRows = 0)
        {
            if (workbook == null)
            {
                throw new ArgumentNullException(nameof(workbook));
            }

            // analyze sheet
            var sheetRange = workbook.CalculateSheetBounds(block.Location.Sheet);

            // expand columns
            var rightColumn = block.GetEnd().Column;
            if (expandCols)
            {
                var emptyColumns = 0;
                // The scan starts at the block's own last column, so that column is tested too; a
                // column is empty when every cell in the block's original rows is null.
                for (var col = block.GetEnd().Column; col < sheetRange.Width; col++)
                {
                    var allColumnCellsEmpty = true;
                    for (var row = block.Location.Row; row <= block.GetEnd().Row; row++)
                    {
                        if (workbook.GetCellValue(block.Location.With(column: col, row: row)) != null)
                        {
                            allColumnCellsEmpty = false;
                            break;
                        }
                    }

                    if (allColumnCellsEmpty)
                    {
                        emptyColumns++;

                        // Scanning stops once the count of consecutive empty columns exceeds
                        // maxEmptyCols; with maxEmptyCols 0 and A, B, C filled but D empty, the
                        // right edge ends at C.
                        if (emptyColumns > maxEmptyCols)
                        {
                            break;
                        }
                    }
                    else
                    {
                        emptyColumns = 0;
                        // Only a non-empty column moves the right edge, so bridged empty columns
                        // past the last filled one are never included.
                        rightColumn = col;
                    }
                }
            }

            // expand rows
            var bottomRow = block.GetEnd().Row;
            if (expandRows)
            {
                var emptyRows = 0;
                // Rows are scanned after columns, across the start column through the new right
                // edge, so the row test depends on the column result.
                for (var row = block.GetEnd().Row; row < sheetRange.Height; row++)
                {
                    var allRowCellsEmpty = true;
                    for (var col = block.Location.Column; col <= rightColumn; col++)
                    {
                        if (workbook.GetCellValue(block.Location.With(column: col, row: row)) != null)
                        {
                            allRowCellsEmpty = false;
                            break;
                        }
                    }

                    if (allRowCellsEmpty)
                    {
                        emptyRows++;
                        // With maxEmptyRows 1, a single empty row is bridged and the scan
                        // continues, while two consecutive empty rows end it at the last filled
                        // row.
                        if (emptyRows > maxEmptyRows)
                        {
                            break;
                        }
                    }
                    else
                    {
                        emptyRows = 0;
                        bottomRow = row;
                    }
                }
            }

            // The top-left corner is never moved; when no filled cells are found, the end stays
            // the block's own end.
            return new SheetRange(
                new SheetCell(block.Location.Sheet, block.Location.Column, block.Location.Row),
                new SheetCell(block.Location.Sheet, rightColumn, bottomRow));
        }

        public static Dictionary<int, string> GetColumns(ListConfig list, SheetRange? dataBlock = null)
        {
            if (list == null)
            {
                throw new ArgumentNullException(nameof(list));
            }

            var columns = new Dictionary<int, string>();

            foreach (var cl in list.Columns)
            {
                // Columns whose index does not parse are skipped.
                var index = cl.ParseIndex();
                if (index != null)
                {
                    var columnIndex = index.Value;

                    // ignore unreachable values
                    if (dataBlock.HasValue)
                    {
                        // Indices are one-based, so for a data block 3 columns wide indices 1 to 3
                        // are kept and 4 and above are dropped.
                        if (columnIndex > dataBlock.Value.Width) continue;
                    }

                    // The type falls back to DetailType when Type is null; a repeated index keeps
                    // the last column's type.
                    columns[columnIndex] = cl.Type ?? cl.DetailType;
                }
            }

            return columns;
        }

        private ListRowData MapRowData(LowLevelListRowData lowLevelRow, bool isPartial = false)
        {
            var row = new ListRowData();
            // Used for rows coming from the workbook; with isPartial, indices that have no
            // configured id are dropped, otherwise they throw.
            foreach (var columnIndex in lowLevelRow.Keys)
            {
                if (!_columnIdByIndex.ContainsKey(columnIndex))
                {
                    if (isPartial)
                    {
                        continue;
                    }
                    else
                    {
                        throw new ArgumentException($"Illegal column index '{columnIndex}'");
                    }
                }

                var columnId = _columnIdByIndex[columnIndex];
                row[columnId] = lowLevelRow[columnIndex];
            }

            return row;
        }

        private LowLevelListRowData MapRowData(ListRowData row)
        {
            var lowLevelRow = new LowLevelListRowData();
            // Used for rows coming from callers; every id must be configured, and each value, null
            // included, is copied to its column index.
            foreach (var columnId in row.Keys)
            {
                if (!_columnIndexById.ContainsKey(columnId))
                {
                    throw new ArgumentException($"Illegal column id '{columnId}'");
                }

                var columnIndex = _columnIndexById[columnId];
                lowLevelRow[columnIndex] = row[columnId];
            }

            return lowLevelRow;
        }

        private LowLevelListAdapterMultiMatchBehavior MapMultiMatchBehavior(
            ListAdapterMultiMatchBehavior multiMatchBehavior)
        {
            // Maps the two known behaviors one to one; any other value throws.
            switch (multiMatchBehavior)
            {
                case ListAdapterMultiMatchBehavior.RaiseError:
                    return LowLevelListAdapterMultiMatchBehavior.RaiseError;
                case ListAdapterMultiMatchBehavior.TakeFirstMatch:
                    return LowLevelListAdapterMultiMatchBehavior.TakeFirstMatch;
                default:
                    throw new NotImplementedException($"Unknown MultiMatchBehavior: {multiMatchBehavior}.");
            }
        }
    }
}
