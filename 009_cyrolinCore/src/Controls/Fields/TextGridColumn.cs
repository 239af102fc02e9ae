/*
 * Syncfusion data grid text column created from a column description, which the constructor only
 * checks for null.
 */
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using Syncfusion.SfDataGrid.XForms;

namespace cyrolin.Core.Controls.Fields
{
    public class TextGridColumn : GridTextColumn
    {
        public TextGridColumn(ColumnInformation columnInformation)
        {
            if (columnInformation == null)
                throw new System.ArgumentNullException(nameof(columnInformation));
        }

        /// <summary>
        /// Always String for every instance, whatever column information was passed in.
        /// </summary>
        public ColumnType ColumnType => ColumnType.String;
    }
}
