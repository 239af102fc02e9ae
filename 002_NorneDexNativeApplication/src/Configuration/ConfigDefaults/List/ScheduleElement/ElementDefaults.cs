using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults.List.ScheduleElement
{
    /// <summary>
    /// A schedule without settings shows the light week view in hour slots over a working day from
    /// 8 to 18; its colours come from the schedule theme.
    /// </summary>
    public class ElementDefaults : List.ElementDefaults
    {
        public virtual string ScheduleTheme => "light";

        /// <summary>
        /// Minutes per time slot.
        /// </summary>
        public virtual double ScheduleTimeSlotInterval => 60;

        public virtual double ScheduleTimeSlotHeight => 50;

        public virtual double ScheduleViewHeaderHeight => 50;

        public virtual ScheduleView ScheduleViewMode => ScheduleView.WeekView;

        public virtual double ScheduleHeaderFontSize => 18;

        public virtual double ScheduleViewHeaderDateFontSize => 14;

        public virtual double ScheduleViewHeaderDayFontSize => 12;

        public virtual double ScheduleMonthCellFontSize => 12;

        public virtual double ScheduleAppointmentFontSize => 12;

        public virtual double ScheduleWorkStartHour => 8;

        public virtual double ScheduleWorkEndHour => 18;

        public virtual double ScheduleTimeLabelFontSize => 10;

        public virtual double ScheduleAgendaViewTitleFontSize => 14;

        public virtual double ScheduleAgendaViewTimeFontSize => 12;

        public virtual double ScheduleAgendaViewDateFontSize => 12;
    }
}
