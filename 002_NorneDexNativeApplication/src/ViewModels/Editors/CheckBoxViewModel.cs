/*
 * Presents a spreadsheet cell as a boolean toggle whose icon, and optionally its text color,
 * follow the current value. The constructor resolves the colors and creates the tap command before
 * calling LoadValue, so the colors exist when the first value is applied. Reads and writes go
 * straight to the workbook cell; a cell that holds anything other than a boolean reads as false.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration.ConfigDefaults.Editor;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Editors
{
    public sealed class CheckBoxViewModel : EditorViewModel<bool, CheckBoxConfig, ElementDefaults>
    {
        private readonly ElementColor _valueCheckedColor;
        private readonly ElementColor _valueUncheckedColor;

        private ElementColor _separatorColor;
        private string _icon;

        public ElementColor SeparatorColor
        {
            get => _separatorColor;
            private set => SetProperty(ref _separatorColor, value);
        }

        public string Icon
        {
            get => _icon;
            private set => SetProperty(ref _icon, value);
        }

        public ICommand TapCommand { get; }

        public CheckBoxViewModel(CoreElementContext<CheckBoxConfig, ElementDefaults> context, IXlsManager xls,
            SheetCell cell, string caption) : base(context, xls, cell, caption)
        {
            // Falls back to the inherited text color, so a checked box looks like plain text
            // unless a checked color is configured.
            _valueCheckedColor = Config.ValueCheckedColor ?? ValueTextColor;
            _valueUncheckedColor = Config.ValueUncheckedColor ?? ElementColor.Silver;

            SeparatorColor = Config.SeparatorColor ?? ElementColor.Transparent;

            TapCommand = new AsyncCommand(ToggleValueAsync);

            LoadValue();
        }

        public override void SetValueNative(object value)
        {
            Value = (bool) value;
        }

        protected override bool GetNativeValue()
        {
            return Workbook.GetCellValue(Cell) as bool? ?? false;
        }

        protected override void SetNativeValue(bool value)
        {
            Workbook.SetCellValue(Cell, value);
        }

        /// <summary>
        /// Runs for every value passed through here, so the icon is refreshed on each change. Text
        /// color is switched only when both resolved colors differ from the default ElementColor;
        /// otherwise the existing color is left alone.
        /// </summary>
        protected override bool CoerceValue(bool value)
        {
            // Chooses one of two icon glyph strings: the first for true, the second for false.
            Icon = value ? "\ueA10" : "\ueA11";

            if (_valueCheckedColor != default(ElementColor) && _valueUncheckedColor != default(ElementColor))
            {
                ValueTextColor = value ? _valueCheckedColor : _valueUncheckedColor;
            }

            return base.CoerceValue(value);
        }

        private Task ToggleValueAsync()
        {
            // Assigns through the Value property so that the base class's handling of value
            // changes applies to taps as well.
            Value = !Value;
            return Task.CompletedTask;
        }
    }
}
