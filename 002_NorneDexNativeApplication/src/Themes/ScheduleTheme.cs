/*
 * Declares, as abstract read-only properties, every colour the calendar takes from a theme,
 * grouped by area: overall background and header, the view header with separate colours for the
 * current date and day, selection, month cells, appointments in normal and selected state, time
 * slots for working and non-working hours, time labels and the agenda view. A subclass such as
 * LightScheduleTheme must supply all of them, since there are no defaults; adding a property here
 * means every theme must implement it before the code compiles.
 */
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Themes
{
    /// <summary>
    /// Colour scheme of the calendar; the schedule config overrides single colours.
    /// </summary>
    public abstract class ScheduleTheme
    {
        public abstract ElementColor BackgroundColor { get; }
        public abstract ElementColor HeaderBackgroundColor { get; }
        public abstract ElementColor HeaderTextColor { get; }
        public abstract ElementColor ViewHeaderBackgroundColor { get; }
        public abstract ElementColor ViewHeaderDateTextColor { get; }
        public abstract ElementColor ViewHeaderDayTextColor { get; }
        /// <summary>
        /// The view header has its own colours for today, separate from MonthCellTodayMarkerColor
        /// used in the month grid.
        /// </summary>
        public abstract ElementColor ViewHeaderCurrentDateTextColor { get; }
        public abstract ElementColor ViewHeaderCurrentDayTextColor { get; }
        public abstract ElementColor SelectionBackgroundColor { get; }
        public abstract ElementColor SelectionTextColor { get; }
        public abstract ElementColor MonthCellBackgroundColor { get; }
        public abstract ElementColor MonthCellTextColor { get; }
        public abstract ElementColor MonthCellTodayMarkerColor { get; }
        public abstract ElementColor AppointmentTextColor { get; }
        public abstract ElementColor AppointmentBorderColor { get; }
        public abstract ElementColor AppointmentSelectionTextColor { get; }
        public abstract ElementColor AppointmentSelectionBorderColor { get; }
        public abstract ElementColor TimeSlotBackgroundColor { get; }
        public abstract ElementColor TimeSlotBorderColor { get; }
        public abstract ElementColor TimeSlotNonWorkingHoursBackgroundColor { get; }
        public abstract ElementColor TimeSlotNonWorkingHoursBorderColor { get; }
        public abstract ElementColor TimeLabelTextColor { get; }
        public abstract ElementColor AgendaViewBackgroundColor { get; }
        public abstract ElementColor AgendaViewTitleTextColor { get; }
        public abstract ElementColor AgendaViewTimeTextColor { get; }
        public abstract ElementColor AgendaViewDateTextColor { get; }
    }
}
