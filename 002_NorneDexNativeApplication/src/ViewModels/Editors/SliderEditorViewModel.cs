/*
 * Number editor shown as a slider. It adds track, selection and thumb colours and a taller minimum
 * height. Values first pass through the number editor's clamping and rounding and are then cut to
 * eight significant digits.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults.Editor;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Spreadsheets;
using System;

namespace NorneDex.Native.Application.ViewModels.Editors
{
    public sealed class SliderEditorViewModel : NumberEditorViewModel<SliderEditorConfig, ElementDefaults>
    {
        private ElementColor _trackColor;
        public ElementColor TrackColor
        {
            get => _trackColor;
            private set => SetProperty(ref _trackColor, value);
        }

        private ElementColor _trackSelectionColor;
        public ElementColor TrackSelectionColor
        {
            get => _trackSelectionColor;
            private set => SetProperty(ref _trackSelectionColor, value);
        }

        private ElementColor _thumbColor;
        public ElementColor ThumbColor
        {
            get => _thumbColor;
            private set => SetProperty(ref _thumbColor, value);
        }

        public override double? LayoutMinHeight => 120;

        public SliderEditorViewModel(CoreElementContext<SliderEditorConfig, ElementDefaults> context, IXlsManager xls, SheetCell cell, string caption)
            : base(context, xls, cell, caption)
        {
            TrackColor = Config.TrackColor ?? ElementColor.FromHex("#EDEDED");
            // Without configured colours, the selection and the thumb reuse the step button
            // colour.
            TrackSelectionColor = Config.TrackSelectionColor ?? StepButtonColor;
            ThumbColor = Config.ThumbColor ?? StepButtonColor;
        }

        protected override double? CoerceValue(double? value)
        {
            value = base.CoerceValue(value);

            // Null, NaN, zero and infinities are left as they are; zero and infinities would make
            // the logarithm below infinite.
            if (value != null && !double.IsNaN(value.Value) && Math.Abs(value.Value) > 0 && !double.IsInfinity(value.Value))
            {
                var roundTo = 8;
                // roundToLeft is the power of ten just above the value's magnitude, so the
                // quotient is below 1 and is rounded to 8 digits: 1234.5678912345 uses 10000 and
                // becomes 1234.5679 up to floating-point error, and 0.30000000000000004 becomes
                // 0.3.
                var roundToLeft = Math.Pow(10, Math.Floor(Math.Log10(Math.Abs(value.Value))) + 1);
                value = roundToLeft * Math.Round(value.Value / roundToLeft, roundTo, MidpointRounding.AwayFromZero);
            }

            return value;
        }
    }
}
