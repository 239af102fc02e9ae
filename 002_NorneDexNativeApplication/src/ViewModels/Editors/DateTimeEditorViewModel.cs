/*
 * Edits a date-and-time value through two separately bound parts, a date and a time of day, kept
 * in step with the single Value from the base class. Setting Value splits it into the two parts,
 * and setting either part recombines them into Value. A guard flag stops each direction from
 * re-triggering the other while it writes.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults.Editor;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Spreadsheets;
using System;

namespace NorneDex.Native.Application.ViewModels.Editors
{
    public sealed class DateTimeEditorViewModel : DateEditorBaseViewModel<DateTimeEditorConfig, ElementDefaults>
    {
        public DateTimeEditorViewModel(CoreElementContext<DateTimeEditorConfig, ElementDefaults> context, IXlsManager xls, SheetCell cell, string caption)
            : base(context, xls, cell, caption)
        { }

        /// <summary>
        /// True while this class writes the parts itself, so ValueComponentsChanged ignores those
        /// writes and does not rebuild Value in the middle of an update.
        /// </summary>
        private bool _updatingValueComponents;

        private DateTime? _valueDate;
        public DateTime? ValueDate
        {
            get => _valueDate;
            set
            {
                if (SetProperty(ref _valueDate, value))
                {
                    ValueComponentsChanged();
                }
            }
        }

        private TimeSpan? _valueTime;
        public TimeSpan? ValueTime
        {
            get => _valueTime;
            set
            {
                if (SetProperty(ref _valueTime, value))
                {
                    ValueComponentsChanged();
                }
            }
        }

        /// <summary>
        /// Runs the base behaviour first, which may auto-save, then mirrors Value into the two
        /// parts; a null Value clears both.
        /// </summary>
        protected override void ValueChanged()
        {
            base.ValueChanged();

            _updatingValueComponents = true;

            ValueDate = Value?.Date;
            ValueTime = Value?.TimeOfDay;

            _updatingValueComponents = false;
        }

        private void ValueComponentsChanged()
        {
            if (_updatingValueComponents)
            {
                return;
            }

            // Picking a date before any time sets the time to midnight, so the pair forms a full
            // value at once.
            if (ValueDate != null && ValueTime == null)
            {
                _updatingValueComponents = true;

                ValueTime = TimeSpan.Zero;

                _updatingValueComponents = false;
            }

            // Only the date portion of ValueDate is used, so a day plus a time of 14:30 gives that
            // day at 14:30; if either part is missing, Value becomes null.
            if (ValueDate is DateTime valueDate && ValueTime is TimeSpan valueTime)
            {
                Value = valueDate.Date + valueTime;
            }
            else
            {
                Value = null;
            }
        }
    }
}
