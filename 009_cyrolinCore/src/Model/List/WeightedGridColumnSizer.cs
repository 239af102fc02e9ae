using Syncfusion.SfDataGrid.XForms;

namespace cyrolin.Core.Model.List
{
    /// <summary>
    /// Sizes the columns of a list's grid; the grid's star sizing shares the width out by the
    /// columns' configured widths.
    /// </summary>
    public class WeightedGridColumnSizer : GridColumnSizer
    {
        public WeightedGridColumnSizer(SfDataGrid dataGrid) : base(dataGrid)
        {
        }
    }
}
