using System;
using System.Threading.Tasks;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults.Editor;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Editors
{
    /// <summary>
    /// Edits a time of day stored in the workbook as the fraction of a day, stepping one hour at a
    /// time with the left and right commands.
    /// </summary>
    public sealed class TimeEditorViewModel : StepsEditorViewModel<TimeSpan?, TimeEditorConfig, ElementDefaults>
    {
        private static readonly TimeSpan Step = TimeSpan.FromHours(1);

        public TimeEditorViewModel(CoreElementContext<TimeEditorConfig, ElementDefaults> context, IXlsManager xls, SheetCell cell, string caption)
            : base(context, xls, cell, caption)
        {
        }

        public override object ConvertOldValueToNative()
        {
            return ToNative(OldValue);
        }

        public override object ConvertNewValueToNative()
        {
            return ToNative(Value);
        }

        public override void SetValueNative(object value)
        {
            // A value that is not a double arrives as null, which gives an empty time.
            Value = FromNative(value as double?);
        }

        /// <summary>
        /// A cell holding a date and a time gives its time of day.
        /// </summary>
        protected override TimeSpan? GetNativeValue()
        {
            return FromNative(Workbook.GetCellValue(Cell) as double?);
        }

        protected override void SetNativeValue(TimeSpan? value)
        {
            Workbook.SetCellValue(Cell, ToNative(value));
        }

        /// <summary>
        /// Steps back one hour, from 0:30 to 23:30 across midnight; an empty value becomes the current
        /// time rather than staying empty.
        /// </summary>
        protected override Task<bool> LeftCommandHandlerAsync()
        {
            Value = Value == null ? DateTime.Now.TimeOfDay : WithinDay(Value.Value - Step);
            return Task.FromResult(true);
        }

        protected override Task<bool> RightCommandHandlerAsync()
        {
            Value = Value == null ? DateTime.Now.TimeOfDay : WithinDay(Value.Value + Step);
            return Task.FromResult(true);
        }

        private static TimeSpan WithinDay(TimeSpan time)
        {
            var ticks = time.Ticks % TimeSpan.TicksPerDay;
            return TimeSpan.FromTicks(ticks < 0 ? ticks + TimeSpan.TicksPerDay : ticks);
        }

        private static double? ToNative(TimeSpan? value)
        {
            return value?.TotalDays;
        }

        /// <summary>
        /// Rounded to whole seconds, so 0.5833333 (14:00 as stored) does not show as 13:59.
        /// </summary>
        private static TimeSpan? FromNative(double? days)
        {
            if (days == null)
            {
                return null;
            }

            var fraction = days.Value - Math.Floor(days.Value);
            return WithinDay(TimeSpan.FromSeconds(Math.Round(fraction * TimeSpan.FromDays(1).TotalSeconds)));
        }
    }
}
