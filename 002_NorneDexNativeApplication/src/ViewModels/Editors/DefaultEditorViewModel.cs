/*
 * Plain-text editor that reads and writes a cell's displayed text rather than a typed value. The
 * string is loaded from and saved to the workbook as text. Conversions to and from the cell's
 * native value go through the workbook's parse and format calls, using the cell's own formatting.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults.DefaultEditor;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Editors
{
    public sealed class DefaultEditorViewModel : EditorViewModel<EditorConfig, ElementDefaults>
    {
        /// <summary>
        /// Text as last loaded or saved; IsChanged compares it with Value, and
        /// ConvertOldValueToNative parses it.
        /// </summary>
        private string _oldValue;

        private string _value;
        public string Value
        {
            get => _value;
            set
            {
                if (SetProperty(ref _value, value))
                {
                    ValueChanged();
                }
            }
        }

        private KeyboardType _keyboard = KeyboardType.Default;
        public KeyboardType Keyboard
        {
            get => _keyboard;
            private set => SetProperty(ref _keyboard, value);
        }

        private bool _showBarcodeButton;
        public bool ShowBarcodeButton
        {
            get => _showBarcodeButton;
            private set => SetProperty(ref _showBarcodeButton, value);
        }

        public DefaultEditorViewModel(CoreElementContext<EditorConfig, ElementDefaults> context, IXlsManager xls, SheetCell cell, string caption)
            : base(context, xls, cell, caption)
        { }

        public override void LoadValue()
        {
            // Suppresses auto-save while the loaded text is assigned, so loading does not write
            // the same text straight back to the cell.
            AutoSaveIgnoreChanges = true;

            Value = Workbook.GetCellText(Cell);
            _oldValue = Value;

            AutoSaveIgnoreChanges = false;
        }

        public override void SaveValue()
        {
            Workbook.SetCellText(Cell, Value);
            _oldValue = Value;

            // Marks the workbook as modified on every save, even when the text is unchanged.
            XlsManager.HasChanges = true;
        }

        public override object GetOldValue()
        {
            return _oldValue;
        }

        public override object GetNewValue()
        {
            return Value;
        }

        public override object ConvertOldValueToNative()
        {
            return Workbook.ParseCellText(Cell, _oldValue);
        }

        public override object ConvertNewValueToNative()
        {
            return Workbook.ParseCellText(Cell, Value);
        }

        public override void SetValueNative(object value)
        {
            // The native value is turned into text with the cell's format and then passes through
            // the Value setter, so auto-save may run.
            Value = Workbook.FormatCellText(Cell, value);
        }
    }
}
