/*
 * Numeric editor with step buttons, range limits and optional fixed decimals, plus a formatter
 * that turns numbers into display text and back. The constructor first initialises the config with
 * whether the cell is formatted as a percentage, then reads the step, limits, decimals and number
 * format from it. CoerceValue clamps and rounds every assignment to Value, including those made by
 * the step commands. The formatter either applies a .NET format string or uses the workbook's cell
 * formatting, and in raw mode scales percent cells by 100.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults.Editor;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Spreadsheets;
using System;
using System.Threading.Tasks;

namespace NorneDex.Native.Application.ViewModels.Editors
{
    /// <summary>
    /// Lets callers read the step size without knowing the config and defaults type parameters.
    /// </summary>
    public interface INumberEditor : IEditor
    {
        double StepSize { get; }
    }

    public class NumberEditorViewModel<TConfig, TConfigDefaults> : StepsEditorViewModel<double?, TConfig, TConfigDefaults>, INumberEditor
        where TConfig : NumberEditorConfig
        where TConfigDefaults : ElementDefaults
    {
        private double _minValue;
        public double MinValue
        {
            get => _minValue;
            private set => SetProperty(ref _minValue, value);
        }

        private double _maxValue;
        public double MaxValue
        {
            get => _maxValue;
            private set => SetProperty(ref _maxValue, value);
        }

        private double _stepSize;
        public double StepSize
        {
            get => _stepSize;
            private set => SetProperty(ref _stepSize, value);
        }

        public int? Decimals { get; }

        public string NumberFormat { get; }

        public NumberValueFormatter ValueFormatter { get; }

        public NumberEditorViewModel(CoreElementContext<TConfig, TConfigDefaults> context, IXlsManager xls, SheetCell cell, string caption, int? defaultDecimals = null)
            : base(context, xls, cell, caption)
        {
            // Runs before the values below are read, so they come from a config initialised with
            // the cell's percent flag.
            Config.Init(Workbook.GetCellFormatIsPercent(Cell));

            NumberFormat = Config.NumberFormat;
            StepSize = Config.GetDeltaStepOrDefault();
            MinValue = Config.GetMinValueOrDefault();
            MaxValue = Config.GetMaxValueOrDefault();
            Decimals = Config.Decimals ?? defaultDecimals;

            var formatIsPercent = Config.IsPercentFormat;
            ValueFormatter = new NumberValueFormatter(xls.Workbook, cell, NumberFormat, formatIsPercent);
        }

        public override void SetValueNative(object value)
        {
            // A boxed value that is not a double, such as a boxed int, becomes null here.
            Value = value as double?;
        }

        protected override double? GetNativeValue()
        {
            var nativeValue = Workbook.GetCellValue(Cell);
            return nativeValue as double?;
        }

        protected override void SetNativeValue(double? value)
        {
            Workbook.SetCellValue(Cell, value);
        }

        protected override double? CoerceValue(double? value)
        {
            if (value != null)
            {
                // Clamps first, then rounds half away from zero: with limits 0 to 10 and 0
                // decimals, 12.3 becomes 10 and 2.5 becomes 3.
                value = Math.Max(MinValue, Math.Min(MaxValue, value.Value));

                if (Decimals != null)
                {
                    value = Math.Round(value.Value, Decimals.Value, MidpointRounding.AwayFromZero);
                }
            }

            return value;
        }

        protected override Task<bool> LeftCommandHandlerAsync()
        {
            // Null minus a step stays null, so an empty editor starts at 0, which the setter still
            // clamps; the handler always reports a change.
            Value -= StepSize;
            if (Value == null)
            {
                Value = 0;
            }
            return Task.FromResult(true);
        }

        protected override Task<bool> RightCommandHandlerAsync()
        {
            Value += StepSize;
            if (Value == null)
            {
                Value = 0;
            }
            return Task.FromResult(true);
        }
    }

    /// <summary>
    /// Converts between numbers and text for one cell, using either an explicit .NET format string
    /// or the workbook's formatting for that cell.
    /// </summary>
    public class NumberValueFormatter
    {
        private readonly Shared.DAL.Spreadsheets.IWorkbook _workbook;
        private readonly SheetCell _cell;
        private readonly String _numberFormat;
        private readonly bool _isPercentFormat;

        public NumberValueFormatter(Shared.DAL.Spreadsheets.IWorkbook workbook, SheetCell cell, string numberFormat, bool isPercentFormat)
        {
            _workbook = workbook ?? throw new ArgumentNullException(nameof(workbook));
            _cell = cell;
            _numberFormat = numberFormat;
            _isPercentFormat = isPercentFormat;
        }

        public virtual string FormatValue(double value, bool ignoreFormat)
        {
            if (ignoreFormat)
            {
                // Raw mode shows percent cells scaled up, so a stored 0.25 displays as 25.
                if (_isPercentFormat)
                {
                    value = value * 100;
                }
                return value.ToString();
            }

            if (_numberFormat != null)
            {
                return value.ToString(_numberFormat);
            }
            else
            {
                return _workbook.FormatCellText(_cell, value)?.Trim();
            }
        }

        public virtual double? TryParseValue(string text)
        {
            var ret = _workbook.ParseCellText(_cell, text) as double?;

            if (_isPercentFormat)
            {
                // Text typed without the percent symbol is read as a plain percentage, so "25"
                // becomes 0.25; text with the symbol keeps the workbook's parse, and unparsable
                // text stays null.
                if (!(text?.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.PercentSymbol) == true))
                {
                    ret /= 100;
                }
            }

            return ret;
        }
    }
}
