/*
 * Shows a cell's text as a string Value and serves as the base for the actionable text fields.
 */
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Fields
{
    /// <summary>
    /// Text field that displays a literal text value.
    /// </summary>
    public class TextFieldViewModel : FieldViewModel
    {
        private string _value;

        public TextFieldViewModel(IXlsManager xls, SheetCell cell)
            : base(xls, cell)
        {
            // The cell text is read once at construction. Later cell changes appear only if Value
            // is set again.
            this.Value = Workbook.GetCellText(Cell);
        }

        public string Value
        {
            get { return _value; }
            set { SetProperty(ref _value, value); }
        }
    }
}
