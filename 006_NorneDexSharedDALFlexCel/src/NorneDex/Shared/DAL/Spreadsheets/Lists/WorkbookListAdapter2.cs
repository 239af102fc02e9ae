using System;
using System.Collections.Generic;
using System.Linq;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists;

namespace NorneDex.Shared.DAL.Spreadsheets.Lists
{
    /// <summary>
    /// Implements IListAdapter2 over a list configured in an app. The list's block is found as for
    /// WorkbookListAdapter, but the data block holds only the data rows. The block is read from the list's address
    /// again on each read of the rows, so rows added to the sheet since the adapter was made show.
    /// </summary>
    public class WorkbookListAdapter2 : IListAdapter2
    {
        private readonly ListConfig _list;
        private readonly AppConfig _appConfig;
        private readonly IWorkbook _workbook;
        private readonly int? _isVisibleColumn;
        private SheetRange? _headerBlock;
        private SheetRange _dataBlock;

        /// <param name="isVisibleColumn">Zero-based offset of the column whose value tells whether a row shows, or null
        /// to show every row with content.</param>
        private WorkbookListAdapter2(ListConfig list, AppConfig appConfig, IWorkbook workbook, int? isVisibleColumn)
        {
            _list = list;
            _appConfig = appConfig;
            _workbook = workbook;
            _isVisibleColumn = isVisibleColumn;
            FollowAddress();
        }

        public SheetRange DataBlock
        {
            get
            {
                FollowAddress();
                return _dataBlock;
            }
        }

        private void FollowAddress()
        {
            // WorkbookListAdapter's data block has one row more than the list's rows: the row an added row goes to.
            var adapter = WorkbookListAdapter.FromAppConfig(_list, _appConfig, _workbook);
            _headerBlock = adapter.HeaderBlock;
            _dataBlock = adapter.DataBlock.With(height: adapter.DataBlock.Height - 1);
        }

        public SheetCell GetCell(int row, int column)
        {
            return _dataBlock.Location.Shift(0, column, row);
        }

        public string GetHeaderText(int column)
        {
            return _headerBlock.HasValue ? _workbook.GetCellText(_headerBlock.Value.Location.Shift(0, column, 0)) : null;
        }

        public IEnumerable<int> EnumerateRows()
        {
            return Enumerable.Range(0, DataBlock.Height);
        }

        /// <summary>
        /// Leaves out rows whose cells are all empty (the gaps a list may have, see ListConfig.MaxEmptyRows) and,
        /// with a visibility column, rows whose cell there is empty, FALSE or 0.
        /// </summary>
        public IEnumerable<int> EnumerateVisibleRows()
        {
            return EnumerateRows().Where(IsVisible);
        }

        private bool IsVisible(int row)
        {
            bool hasContent = Enumerable.Range(0, _dataBlock.Width)
                .Select(column => _workbook.GetCellValue(GetCell(row, column)))
                .Any(value => value != null && !(value is string text && text.Length == 0));
            if (!hasContent) return false;
            if (!_isVisibleColumn.HasValue) return true;
            var visible = _workbook.GetCellValue(GetCell(row, _isVisibleColumn.Value));
            return visible is bool b ? b : visible is double d ? d != 0 : visible != null;
        }

        public static WorkbookListAdapter2 FromAppConfig(ListConfig list, AppConfig appConfig, IWorkbook workbook)
        {
            if (list == null) throw new ArgumentNullException(nameof(list));
            if (appConfig == null) throw new ArgumentNullException(nameof(appConfig));
            if (workbook == null) throw new ArgumentNullException(nameof(workbook));

            // The configured column is 1-based.
            return new WorkbookListAdapter2(list, appConfig, workbook, list.IsVisibleColumn - 1);
        }
    }
}
