using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration.ConfigDefaults.Editor;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Editors
{
    /// <summary>
    /// An editor that edits its cell as text.
    /// </summary>
    public interface ITextEditor : IEditor
    {
    }

    /// <summary>
    /// Text editor that reads and writes the cell's display text, like the default editor, and can
    /// fill the text from a scanned barcode.
    /// </summary>
    public class TextEditorViewModel<TConfig, TConfigDefaults> : EditorViewModel<string, TConfig, TConfigDefaults>, ITextEditor
        where TConfig : TextEditorConfig
        where TConfigDefaults : ElementDefaults
    {
        public KeyboardType Keyboard { get; }

        public bool ShowBarcodeButton { get; }

        public ICommand ScanBarcodeCommand { get; }

        public TextEditorViewModel(CoreElementContext<TConfig, TConfigDefaults> context, IXlsManager xls, SheetCell cell, string caption, KeyboardType keyboard)
            : base(context, xls, cell, caption)
        {
            Keyboard = keyboard;
            ShowBarcodeButton = Config.ShowBarcodeButton ?? false;
            ScanBarcodeCommand = new AsyncCommand(ScanBarcodeAsync);
        }

        /// <summary>
        /// Both old and new text are parsed against the same cell, so native comparisons use the
        /// cell's own format.
        /// </summary>
        public override object ConvertOldValueToNative()
        {
            return Workbook.ParseCellText(Cell, OldValue);
        }

        public override object ConvertNewValueToNative()
        {
            return Workbook.ParseCellText(Cell, Value);
        }

        public override void SetValueNative(object value)
        {
            Value = Workbook.FormatCellText(Cell, value);
        }

        protected override string GetNativeValue()
        {
            return Workbook.GetCellText(Cell);
        }

        protected override void SetNativeValue(string value)
        {
            Workbook.SetCellText(Cell, value);
        }

        /// <summary>
        /// Each barcode the scanner detects replaces the text.
        /// </summary>
        private Task ScanBarcodeAsync()
        {
            return BarcodeScannerPageViewModel.ScanAsync(barcode => Value = barcode);
        }
    }
}
