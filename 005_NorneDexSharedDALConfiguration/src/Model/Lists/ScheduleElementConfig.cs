/*
 * Configures a schedule list on top of the general list settings. It names the columns that hold
 * the start date, end date and category, and sets a category color palette, view mode, time slot
 * layout and working hours. It also gives colors and font sizes for the header, view header, month
 * cells, appointments, time slots, time labels and agenda view. Every property reads the
 * definitions again on each access, and the three column settings are also added to the list's
 * column set.
 */
using System.Collections.Generic;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Lists
{
    public class ScheduleElementConfig : ListConfig
    {
        /// <summary>
        /// Column numbers come from startdatecolumn, enddatecolumn and categorycolumn as nullable
        /// ints, and AddAdditionalColumns passes them on as they are.
        /// </summary>
        public int? ScheduleStartDateColumn => Definitions["startdatecolumn"].ToInt();

        public int? ScheduleEndDateColumn => Definitions["enddatecolumn"].ToInt();

        public int? ScheduleCategoryColumn => Definitions["categorycolumn"].ToInt();

        /// <summary>
        /// Each entry of categorycolorpalette goes through ToColor on its own, so the result is a
        /// list of nullable colors.
        /// </summary>
        public IList<ElementColor?> ScheduleCategoryColorPalette =>
            Definitions["categorycolorpalette"].ToList(x => x.ToColor());

        public string ScheduleTheme => Definitions["theme"].ToString();

        public double? ScheduleTimeSlotInterval => Definitions["timeslotinterval"].ToDouble();

        /// <summary>
        /// Slot height comes from timeslotintervalheight, a key separate from the slot length in
        /// timeslotinterval.
        /// </summary>
        public double? ScheduleTimeSlotHeight => Definitions["timeslotintervalheight"].ToDouble();

        public double? ScheduleViewHeaderHeight => Definitions["viewheaderheight"].ToDouble();

        /// <summary>
        /// The viewmode setting is parsed into the ScheduleView enum.
        /// </summary>
        public ScheduleView? ScheduleViewMode => Definitions["viewmode"].ToEnum<ScheduleView>();

        public ElementColor? ScheduleHeaderBackgroundColor => Definitions["headerbackgroundcolor"].ToColor();

        public ElementColor? ScheduleHeaderTextColor => Definitions["headertextcolor"].ToColor();

        public double? ScheduleHeaderFontSize => Definitions["headerfontsize"].ToDouble();

        /// <summary>
        /// View header settings set date text apart from day text, and the current date and current
        /// day each get their own text color.
        /// </summary>
        public ElementColor? ScheduleViewHeaderBackgroundColor => Definitions["viewheaderbackgroundcolor"].ToColor();

        public ElementColor? ScheduleViewHeaderDateTextColor => Definitions["viewheaderdatetextcolor"].ToColor();

        public ElementColor? ScheduleViewHeaderDayTextColor => Definitions["viewheaderdaytextcolor"].ToColor();

        public ElementColor? ScheduleViewHeaderCurrentDateTextColor =>
            Definitions["viewheadercurrentdatetextcolor"].ToColor();

        public ElementColor? ScheduleViewHeaderCurrentDayTextColor =>
            Definitions["viewheadercurrentdaytextcolor"].ToColor();

        public double? ScheduleViewHeaderDateFontSize => Definitions["viewheaderdatefontsize"].ToDouble();

        public double? ScheduleViewHeaderDayFontSize => Definitions["viewheaderdayfontsize"].ToDouble();

        /// <summary>
        /// The selection background is set here, while the selection text color is read further
        /// down from selectiontextcolor.
        /// </summary>
        public ElementColor? ScheduleSelectionBackgroundColor => Definitions["selectionbackgroundcolor"].ToColor();

        public ElementColor? ScheduleMonthCellBackgroundColor => Definitions["monthcellbackgroundcolor"].ToColor();

        public ElementColor? ScheduleMonthCellTextColor => Definitions["monthcelltextcolor"].ToColor();

        public double? ScheduleMonthCellFontSize => Definitions["monthcellfontsize"].ToDouble();

        /// <summary>
        /// Appointment text and border colors come in normal and selected pairs, with one shared
        /// font size.
        /// </summary>
        public ElementColor? ScheduleAppointmentTextColor => Definitions["appointmenttextcolor"].ToColor();

        public ElementColor? ScheduleAppointmentBorderColor => Definitions["appointmentbordercolor"].ToColor();

        public ElementColor? ScheduleAppointmentSelectionTextColor =>
            Definitions["appointmentselectiontextcolor"].ToColor();

        public ElementColor? ScheduleAppointmentSelectionBorderColor =>
            Definitions["appointmentselectionbordercolor"].ToColor();

        public double? ScheduleAppointmentFontSize => Definitions["appointmentfontsize"].ToDouble();

        /// <summary>
        /// Working hours are doubles, so they can hold fractional hours; non-working hours get
        /// their own slot background and border colors below.
        /// </summary>
        public double? ScheduleWorkStartHour => Definitions["workstarthour"].ToDouble();

        public double? ScheduleWorkEndHour => Definitions["workendhour"].ToDouble();

        public ElementColor? ScheduleTimeSlotBackgroundColor => Definitions["timeslotbackgroundcolor"].ToColor();

        public ElementColor? ScheduleTimeSlotBorderColor => Definitions["timeslotbordercolor"].ToColor();

        public ElementColor? ScheduleTimeSlotNonWorkingHoursBackgroundColor =>
            Definitions["timeslotnonworkinghoursbackgroundcolor"].ToColor();

        public ElementColor? ScheduleTimeSlotNonWorkingHoursBorderColor =>
            Definitions["timeslotnonworkinghoursbordercolor"].ToColor();

        public ElementColor? ScheduleTimeLabelTextColor => Definitions["timelabeltextcolor"].ToColor();

        public double? ScheduleTimeLabelFontSize => Definitions["timelabelfontsize"].ToDouble();

        public ElementColor? ScheduleSelectionTextColor => Definitions["selectiontextcolor"].ToColor();

        public ElementColor? ScheduleMonthCellTodayMarkerColor => Definitions["monthcelltodaymarkercolor"].ToColor();

        /// <summary>
        /// The agenda view has its own background color plus separate text colors and font sizes
        /// for title, time and date.
        /// </summary>
        public ElementColor? ScheduleAgendaViewBackgroundColor => Definitions["agendaviewbackgroundcolor"].ToColor();

        public ElementColor? ScheduleAgendaViewTitleTextColor => Definitions["agendaviewtitletextcolor"].ToColor();

        public ElementColor? ScheduleAgendaViewTimeTextColor => Definitions["agendaviewtimetextcolor"].ToColor();

        public ElementColor? ScheduleAgendaViewDateTextColor => Definitions["agendaviewdatetextcolor"].ToColor();

        public double? ScheduleAgendaViewTitleFontSize => Definitions["agendaviewtitlefontsize"].ToDouble();

        public double? ScheduleAgendaViewTimeFontSize => Definitions["agendaviewtimefontsize"].ToDouble();

        public double? ScheduleAgendaViewDateFontSize => Definitions["agendaviewdatefontsize"].ToDouble();

        public ScheduleElementConfig(AppExcelContentItem xml) : base(xml)
        {
        }

        /// <summary>
        /// The base runs first, so its columns come before these. The three schedule columns then
        /// follow in start, end, category order, and null values are added without filtering.
        /// </summary>
        protected override void AddAdditionalColumns(List<int?> columns)
        {
            base.AddAdditionalColumns(columns);
            columns.Add(ScheduleStartDateColumn);
            columns.Add(ScheduleEndDateColumn);
            columns.Add(ScheduleCategoryColumn);
        }
    }
}
