/*
 * Converts a date editor's old and new values into the numeric form the workbook stores, and keeps
 * only the whole-number part so the cell holds no fractional component.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults.Editor;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Spreadsheets;
using System;

namespace NorneDex.Native.Application.ViewModels.Editors
{
    public sealed class DateEditorViewModel : DateEditorBaseViewModel<DateEditorConfig, ElementDefaults>
    {
        public DateEditorViewModel(CoreElementContext<DateEditorConfig, ElementDefaults> context, IXlsManager xls, SheetCell cell, string caption)
            : base(context, xls, cell, caption)
        { }

        public override object ConvertOldValueToNative()
        {
            return ConvertValueToNative(OldValue);
        }

        public override object ConvertNewValueToNative()
        {
            return ConvertValueToNative(Value);
        }

        private object ConvertValueToNative(DateTime? value)
        {
            // ConvertFromDateTime gives a nullable number and Math.Truncate drops its fraction, so
            // 45000.75 becomes 45000; a null date gives a null double.
            var numericValue = Workbook.ConvertFromDateTime(value);
            return numericValue != null ? Math.Truncate(numericValue.Value) : default(double?);
        }
    }
}
