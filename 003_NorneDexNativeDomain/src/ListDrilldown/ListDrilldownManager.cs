/*
 * Builds drilldown summaries over the visible rows of a list. For each key column it collects the
 * distinct cell values with row counts and per-column sums, and it also totals each sum column.
 * Callers set filters by zero-based column, then call ReloadAsync. ReloadAsync snapshots the
 * filters, computes new results on a background task, swaps them in, and sends started and
 * completed messages around the work. GetItems and GetSum read only the last completed results, so
 * a filter change affects them only after the next reload.
 */
namespace NorneDex.Native.Domain.ListDrilldown
{
  using System.Collections.Generic;
  using System.Linq;
  using System.Threading.Tasks;

  using NorneDex.Shared.DAL.Configuration;
  using NorneDex.Shared.DAL.Configuration.Model.Lists;
  using NorneDex.Shared.DAL.Configuration.XmlModel;
  using NorneDex.Shared.DAL.Spreadsheets;
  using NorneDex.Shared.DAL.Spreadsheets.Lists;

  public class ListDrilldownManager
  {
    public IWorkbook Workbook { get; }

    public IListAdapter2 Adapter { get; }

    public Dictionary<int, ColumnSortType> DrilldownSortingTypes { get; private set; } = new Dictionary<int, ColumnSortType>();

    public Dictionary<int, SortOrder> DrilldownSortingOrders { get; private set; } = new Dictionary<int, SortOrder>();

    public Dictionary<int, ColumnSortType> SumSortingTypes { get; private set; } = new Dictionary<int, ColumnSortType>();

    public Dictionary<int, SortOrder> SumSortingOrders { get; private set; } = new Dictionary<int, SortOrder>();

    public bool HasDrilldownColumns => _keyColumns.Count > 0;

    private readonly List<int> _keyColumns;

    private readonly List<int> _sumColumns;

    private readonly Dictionary<int, object> _filters = new Dictionary<int, object>();

    private Dictionary<int, List<ListDrilldownItem>> _drilldownItems = new Dictionary<int, List<ListDrilldownItem>>();

    private Dictionary<int, double> _drilldownSums = new Dictionary<int, double>();

    public ListDrilldownManager(IWorkbook workbook, IListAdapter2 adapter, IReadOnlyCollection<AppColumn> columns)
    {
      Workbook = workbook ?? throw new System.ArgumentNullException(nameof(workbook));
      Adapter = adapter ?? throw new System.ArgumentNullException(nameof(adapter));
      if (columns == null)
      {
        throw new System.ArgumentNullException(nameof(columns));
      }

      // Each column's one-based Index string becomes a zero-based index, and the columns are
      // ordered by drilldown or sum position; for example, Index "3" becomes 2. int.Parse throws
      // if a positioned column's Index is not a number.
      _keyColumns = columns.Where(x => x.DrilldownPosition != null).OrderBy(x => x.DrilldownPosition).Select(x => int.Parse(x.Index) - 1).ToList();
      _sumColumns = columns.Where(x => x.SumPosition != null).OrderBy(x => x.SumPosition).Select(x => int.Parse(x.Index) - 1).ToList();

      SetSortingProperties(columns);
    }

    public object GetFilter(int column)
    {
      return _filters.TryGetValue(column, out var current) ? current : null;
    }

    /// <summary>
    /// A null value removes the column's filter, so a stored filter is never null and ClearFilter
    /// is the same as setting null.
    /// </summary>
    public void SetFilter(int column, object value)
    {
      if (value != null)
      {
        _filters[column] = value;
      }
      else
      {
        _filters.Remove(column);
      }
    }

    public void ClearFilter(int column)
    {
      SetFilter(column, null);
    }

    public void ClearAllFilters()
    {
      _filters.Clear();
    }

    public IReadOnlyCollection<int> GetFilteredColumns()
    {
      return _filters.Keys;
    }

    public IReadOnlyList<ListDrilldownItem> GetItems(int keyColumn)
    {
      // Returns an empty list for a column with no results, including before the first reload.
      return _drilldownItems.TryGetValue(keyColumn, out var current) ? current : new List<ListDrilldownItem>();
    }

    public double GetSum(int sumColumn)
    {
      // Returns 0 when the column has no total, for example before the first reload or when it is
      // not a sum column.
      return _drilldownSums.TryGetValue(sumColumn, out var current) ? current : 0;
    }

    public async Task ReloadAsync()
    {
      ServiceLocatorCore.MessagingManager.Send(new ListDrilldownStartedMessage(this));

      var newItems = new Dictionary<int, List<ListDrilldownItem>>();
      var newSums = new Dictionary<int, double>();

      // Copies the filters so that the background work uses them as they were when the reload
      // started, even if callers change them in the meantime.
      var filters = new Dictionary<int, object>(_filters);

      await Task.Run(() =>
      {
        // The rows are materialized once and reused for every key column and for the totals pass.
        var visibleRows = Adapter.EnumerateVisibleRows().ToList();

        if (_keyColumns != null)
        {
          foreach (var keyColumnIndex in _keyColumns)
          {
            var items = new Dictionary<object, ListDrilldownItem>(ObjectComparer.Default);
            foreach (var visibleRow in visibleRows)
            {
              var skipRow = false;
              foreach (var filter in filters)
              {
                // A key column's own filter is ignored when building that column's list. Its items
                // therefore still show every value that the other filters allow.
                if (filter.Key == keyColumnIndex)
                {
                  continue;
                }
                var filterCell = Adapter.GetCell(visibleRow, filter.Key);
                var filterCellValue = Workbook.GetCellValue(filterCell);
                if (!ObjectComparer.Default.Equals(filterCellValue, filter.Value))
                {
                  skipRow = true;
                  break;
                }
              }

              var keyColumnCell = Adapter.GetCell(visibleRow, keyColumnIndex);
              var keyColumnCellValue = Workbook.GetCellValue(keyColumnCell);

              var keyColumnCellText = Workbook.GetCellText(keyColumnCell);

              // Rows with a null key value are left out. The item is created before the filter
              // check, so a value seen only in filtered-out rows still appears, with Count 0 and
              // no sums.
              if (keyColumnCellValue != null)
              {
                if (!items.TryGetValue(keyColumnCellValue, out var item))
                {
                  item = new ListDrilldownItem(keyColumnCellValue, keyColumnCellText);
                  items[keyColumnCellValue] = item;
                }

                if (!skipRow)
                {
                  item.Count++;
                  if (_sumColumns != null)
                  {
                    foreach (var sumColumnIndex in _sumColumns)
                    {
                      var sumCell = Adapter.GetCell(visibleRow, sumColumnIndex);
                      // A cell that does not convert to a number adds 0; for example, cells 2,
                      // text and 3.5 sum to 5.5.
                      var sumCellValue = Workbook.TryConvertToDouble(Workbook.GetCellValue(sumCell));

                      if (!item.Sums.TryGetValue(sumColumnIndex, out var currentSum))
                      {
                        currentSum = 0;
                      }

                      currentSum += sumCellValue ?? 0;
                      item.Sums[sumColumnIndex] = currentSum;
                    }
                  }
                }
              }
            }

            // Items are ordered by their cell value using ObjectComparer.Default, the same
            // comparer that grouped them.
            newItems[keyColumnIndex] = items.Values.OrderBy(x => x.Value, ObjectComparer.Default).ToList();
          }
        }

        // The overall totals apply every filter, including those on key columns, unlike the item
        // lists built above.
        if (_sumColumns != null && _sumColumns.Any())
        {
          foreach (var visibleRow in visibleRows)
          {
            var skipRow = false;
            foreach (var filter in filters)
            {
              var filterCell = Adapter.GetCell(visibleRow, filter.Key);
              var filterCellValue = Workbook.GetCellValue(filterCell);
              if (!ObjectComparer.Default.Equals(filterCellValue, filter.Value))
              {
                skipRow = true;
                break;
              }
            }

            if (!skipRow)
            {
              foreach (var sumColumnIndex in _sumColumns)
              {
                var sumCell = Adapter.GetCell(visibleRow, sumColumnIndex);
                var sumCellValue = Workbook.TryConvertToDouble(Workbook.GetCellValue(sumCell));

                if (!newSums.TryGetValue(sumColumnIndex, out var currentSum))
                {
                  currentSum = 0;
                }

                currentSum += sumCellValue ?? 0;
                newSums[sumColumnIndex] = currentSum;
              }
            }
          }
        }
      });

      // Results are replaced only after the background task finishes. If it throws, the old
      // results stay and no completed message is sent.
      _drilldownItems = newItems;
      _drilldownSums = newSums;

      ServiceLocatorCore.MessagingManager.Send(new ListDrilldownCompletedMessage(this));
    }

    /// <summary>
    /// Sorting defaults to NumberOrText and Ascending when a column leaves them unset, and columns
    /// whose index does not parse are skipped. The keys are zero-based, like the other column
    /// dictionaries.
    /// </summary>
    private void SetSortingProperties(IReadOnlyCollection<AppColumn> columns)
    {
      foreach (var column in columns)
      {
        var columnIndex = column.ParseIndex();
        if (columnIndex != null)
        {
          var index = columnIndex.Value;
          if (column.DrilldownPosition != null)
          {
            DrilldownSortingTypes[index - 1] = column.DrilldownSortType ?? ColumnSortType.NumberOrText;
            DrilldownSortingOrders[index - 1] = column.DrilldownSortOrder ?? SortOrder.Ascending;
          }

          if (column.SumPosition != null)
          {
            SumSortingTypes[index - 1] = column.SumSortType ?? ColumnSortType.NumberOrText;
            SumSortingOrders[index - 1] = column.SumSortOrder ?? SortOrder.Ascending;
          }
        }
      }
    }
  }
}
