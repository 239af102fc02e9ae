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
    /// WorkbookListAdapter, but the data block holds only the data rows.
    /// </summary>
    public class WorkbookListAdapter2 : IListAdapter2
    {
        private readonly IWorkbook _workbook;
        private readonly SheetRange? _headerBlock;
        private readonly int? _isVisibleColumn;

        /// <param name="isVisibleColumn">Zero-based offset of the column whose value tells whether a row shows, or null
        /// to show every row with content.</param>
        private WorkbookListAdapter2(IWorkbook workbook, SheetRange? headerBlock, SheetRange dataBlock, int? isVisibleColumn)
        {
            _workbook = workbook;
            _headerBlock = headerBlock;
            DataBlock = dataBlock;
            _isVisibleColumn = isVisibleColumn;
        }

        public SheetRange DataBlock { get; }

        public SheetCell GetCell(int row, int column)
        {
            return DataBlock.Location.Shift(0, column, row);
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
            bool hasContent = Enumerable.Range(0, DataBlock.Width)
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

            var range = WorkbookListAdapter.GetListRange(list, appConfig, workbook);

            SheetRange? headerBlock = null;
            var dataBlock = range;
            if (list.HeaderAvailable)
            {
                headerBlock = range.With(height: 1);
                dataBlock = range.Shift(0, 0, 1).With(height: range.Height - 1);
            }

            // The configured column is 1-based.
            return new WorkbookListAdapter2(workbook, headerBlock, dataBlock, list.IsVisibleColumn - 1);
        }
    }
}
