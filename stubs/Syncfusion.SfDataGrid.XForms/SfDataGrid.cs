// Stands in for Syncfusion.SfDataGrid.XForms' SfDataGrid: a view that holds the grid's rows source,
// columns, sorting, grouping and sizing settings. Nothing is drawn and no rows are laid out; a tap on
// a row is played by SendGridTapped, which raises GridTapped as the grid would.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using Syncfusion.Data;
using Xamarin.Forms;

namespace Syncfusion.SfDataGrid.XForms
{
    public class SfDataGrid : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfDataGrid), null);

        public static readonly BindableProperty RowHeightProperty =
            BindableProperty.Create(nameof(RowHeight), typeof(double), typeof(SfDataGrid), 50d);

        public static readonly BindableProperty AutoGenerateColumnsProperty =
            BindableProperty.Create(nameof(AutoGenerateColumns), typeof(bool), typeof(SfDataGrid), true);

        public static readonly BindableProperty AllowSortingProperty =
            BindableProperty.Create(nameof(AllowSorting), typeof(bool), typeof(SfDataGrid), false);

        public static readonly BindableProperty AllowGroupExpandCollapseProperty =
            BindableProperty.Create(nameof(AllowGroupExpandCollapse), typeof(bool), typeof(SfDataGrid), false);

        public static readonly BindableProperty AllowDraggingColumnProperty =
            BindableProperty.Create(nameof(AllowDraggingColumn), typeof(bool), typeof(SfDataGrid), false);

        public static readonly BindableProperty AllowResizingColumnProperty =
            BindableProperty.Create(nameof(AllowResizingColumn), typeof(bool), typeof(SfDataGrid), false);

        public static readonly BindableProperty SelectionModeProperty =
            BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(SfDataGrid), SelectionMode.Multiple);

        public static readonly BindableProperty VerticalOverScrollModeProperty =
            BindableProperty.Create(nameof(VerticalOverScrollMode), typeof(VerticalOverScrollMode), typeof(SfDataGrid), VerticalOverScrollMode.None);

        public static readonly BindableProperty FrozenRowsCountProperty =
            BindableProperty.Create(nameof(FrozenRowsCount), typeof(int), typeof(SfDataGrid), 0);

        public static readonly BindableProperty FrozenColumnsCountProperty =
            BindableProperty.Create(nameof(FrozenColumnsCount), typeof(int), typeof(SfDataGrid), 0);

        /// <summary>
        /// Raised when a row is tapped.
        /// </summary>
        public event EventHandler<GridTappedEventArgs> GridTapped;

        /// <summary>
        /// The rows' items.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public double RowHeight
        {
            get => (double)GetValue(RowHeightProperty);
            set => SetValue(RowHeightProperty, value);
        }

        /// <summary>
        /// False: the grid shows only the columns added to <see cref="Columns"/>.
        /// </summary>
        public bool AutoGenerateColumns
        {
            get => (bool)GetValue(AutoGenerateColumnsProperty);
            set => SetValue(AutoGenerateColumnsProperty, value);
        }

        public bool AllowSorting
        {
            get => (bool)GetValue(AllowSortingProperty);
            set => SetValue(AllowSortingProperty, value);
        }

        public bool AllowGroupExpandCollapse
        {
            get => (bool)GetValue(AllowGroupExpandCollapseProperty);
            set => SetValue(AllowGroupExpandCollapseProperty, value);
        }

        public bool AllowDraggingColumn
        {
            get => (bool)GetValue(AllowDraggingColumnProperty);
            set => SetValue(AllowDraggingColumnProperty, value);
        }

        public bool AllowResizingColumn
        {
            get => (bool)GetValue(AllowResizingColumnProperty);
            set => SetValue(AllowResizingColumnProperty, value);
        }

        public SelectionMode SelectionMode
        {
            get => (SelectionMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        public VerticalOverScrollMode VerticalOverScrollMode
        {
            get => (VerticalOverScrollMode)GetValue(VerticalOverScrollModeProperty);
            set => SetValue(VerticalOverScrollModeProperty, value);
        }

        /// <summary>
        /// How many rows stay in place while the others scroll.
        /// </summary>
        public int FrozenRowsCount
        {
            get => (int)GetValue(FrozenRowsCountProperty);
            set => SetValue(FrozenRowsCountProperty, value);
        }

        /// <summary>
        /// How many columns stay in place while the others scroll.
        /// </summary>
        public int FrozenColumnsCount
        {
            get => (int)GetValue(FrozenColumnsCountProperty);
            set => SetValue(FrozenColumnsCountProperty, value);
        }

        public ObservableCollection<GridColumn> Columns { get; } = new ObservableCollection<GridColumn>();

        public ObservableCollection<GroupColumnDescription> GroupColumnDescriptions { get; } = new ObservableCollection<GroupColumnDescription>();

        public ObservableCollection<SortColumnDescription> SortColumnDescriptions { get; } = new ObservableCollection<SortColumnDescription>();

        /// <summary>
        /// Comparers used instead of the values' own order when sorting by their property.
        /// </summary>
        public ObservableCollection<SortComparer> SortComparers { get; } = new ObservableCollection<SortComparer>();

        /// <summary>
        /// Whether new groups start expanded.
        /// </summary>
        public bool AutoExpandGroups { get; set; } = true;

        /// <summary>
        /// The text of a group's caption row; {Key} and {ItemsCount} stand for the group's key and
        /// size.
        /// </summary>
        public string GroupCaptionTextFormat { get; set; }

        public DataGridStyle GridStyle { get; set; } = new DataGridStyle();

        public ColumnSizer ColumnSizer { get; set; }

        public GridColumnSizer GridColumnSizer { get; set; }

        /// <summary>
        /// 0 hides the header row.
        /// </summary>
        public double HeaderRowHeight { get; set; } = 50d;

        /// <summary>
        /// The width of a column that sets none.
        /// </summary>
        public double DefaultColumnWidth { get; set; }

        /// <summary>
        /// Plays a tap on the row that shows <paramref name="rowData"/>.
        /// </summary>
        public void SendGridTapped(object rowData)
        {
            GridTapped?.Invoke(this, new GridTappedEventArgs(rowData));
        }
    }

    public class GridTappedEventArgs : EventArgs
    {
        public GridTappedEventArgs(object rowData)
        {
            RowData = rowData;
        }

        /// <summary>
        /// The item of the tapped row.
        /// </summary>
        public object RowData { get; }
    }

    public enum SelectionMode
    {
        Multiple
    }

    public enum VerticalOverScrollMode
    {
        None
    }

    public enum ColumnSizer
    {
        /// <summary>
        /// Columns keep their widths; the last one fills what is left.
        /// </summary>
        LastColumnFill,

        /// <summary>
        /// Columns share the grid's width.
        /// </summary>
        Star
    }
}
