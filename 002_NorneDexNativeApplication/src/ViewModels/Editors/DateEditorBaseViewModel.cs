/*
 * Shared base for date editors with step buttons, holding the value as a nullable DateTime. The
 * workbook stores dates as doubles, so every read and write converts through the workbook's date
 * helpers. The left and right handlers move the date back or forward by one day.
 */
using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain.Xls;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults.Editor;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Editors
{
    public abstract class DateEditorBaseViewModel<TConfig, TConfigDefaults> : StepsEditorViewModel<DateTime?, TConfig, TConfigDefaults>
        where TConfig : StepsEditorConfig
        where TConfigDefaults : ElementDefaults
    {
        public DateEditorBaseViewModel(CoreElementContext<TConfig, TConfigDefaults> context, IXlsManager xls, SheetCell cell, string caption) : base(context, xls, cell, caption)
        {
        }

        public override object ConvertOldValueToNative()
        {
            return Workbook.ConvertFromDateTime(OldValue);
        }

        public override object ConvertNewValueToNative()
        {
            return Workbook.ConvertFromDateTime(Value);
        }

        public override void SetValueNative(object value)
        {
            // Any value that is not a double reaches the converter as null.
            Value = Workbook.ConvertToDateTime(value as double?);
        }

        protected override DateTime? GetNativeValue()
        {
            return Workbook.ConvertToDateTime(Workbook.GetCellValue(Cell) as double?);
        }

        /// <summary>
        /// Converts the Value property instead of the parameter before writing the cell.
        /// </summary>
        protected override void SetNativeValue(DateTime? value)
        {
            Workbook.SetCellValue(Cell, Workbook.ConvertFromDateTime(Value));
        }

        /// <summary>
        /// With no current date, the null-conditional step also gives null, and the next line falls
        /// back to the current time. A set value moves back exactly 24 hours and keeps its time of
        /// day.
        /// </summary>
        protected override Task<bool> LeftCommandHandlerAsync()
        {
            Value = Value?.Subtract(TimeSpan.FromDays(1));

            Value = Value ?? DateTime.Now;
            return Task.FromResult(true);
        }

        protected override Task<bool> RightCommandHandlerAsync()
        {
            Value = Value?.Add(TimeSpan.FromDays(1));

            Value = Value ?? DateTime.Now;
            return Task.FromResult(true);
        }
    }
}
