// Stands in for Syncfusion.SfDataGrid.XForms' columns, column descriptions, column sizer and grid
// style: the settings the grid keeps.
using System.ComponentModel;
using Xamarin.Forms;

namespace Syncfusion.SfDataGrid.XForms
{
    public abstract class GridColumn
    {
        /// <summary>
        /// The name of the row item's property the column shows.
        /// </summary>
        public string MappingName { get; set; }

        public bool IsHidden { get; set; }
    }

    public class GridTextColumn : GridColumn
    {
    }

    public class GridTemplateColumn : GridColumn
    {
        /// <summary>
        /// Builds the view of one cell; the cell's binding context is the row item.
        /// </summary>
        public DataTemplate CellTemplate { get; set; }
    }

    public class GroupColumnDescription
    {
        /// <summary>
        /// The mapping name of the column the rows are grouped by.
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// Turns a row item into its group key; null groups by the column's value.
        /// </summary>
        public IValueConverter Converter { get; set; }
    }

    public class SortColumnDescription
    {
        /// <summary>
        /// The mapping name of the column the rows are sorted by.
        /// </summary>
        public string ColumnName { get; set; }

        public ListSortDirection SortDirection { get; set; }
    }

    /// <summary>
    /// Works out the columns' widths for a grid.
    /// </summary>
    public class GridColumnSizer
    {
        public GridColumnSizer(SfDataGrid dataGrid)
        {
            DataGrid = dataGrid;
        }

        public SfDataGrid DataGrid { get; }
    }

    /// <summary>
    /// The colours of a grid.
    /// </summary>
    public class DataGridStyle
    {
    }
}
