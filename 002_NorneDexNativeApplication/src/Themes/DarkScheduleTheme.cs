/*
 * Supplies a dark colour set for a schedule control by overriding ScheduleTheme's colour
 * properties with fixed values. Four hex values recur: #484b55 as the base background, #686b75 for
 * selection, non-working hours and the agenda, #4ca1fe for the current date, day and today marker,
 * and #f2f2f2 for appointment and time-slot borders. Most text is white.
 */
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Themes
{
	public class DarkScheduleTheme : ScheduleTheme
	{
		/// <summary>
		/// Each getter calls FromHex again on every read instead of caching a value.
		/// </summary>
		public override ElementColor BackgroundColor => ElementColor.FromHex("#484b55");
		public override ElementColor HeaderBackgroundColor => ElementColor.FromHex("#484b55");
		public override ElementColor HeaderTextColor => ElementColor.White;
		public override ElementColor ViewHeaderBackgroundColor => ElementColor.FromHex("#484b55");
		public override ElementColor ViewHeaderDateTextColor => ElementColor.White;
		public override ElementColor ViewHeaderDayTextColor => ElementColor.White;
		public override ElementColor ViewHeaderCurrentDateTextColor => ElementColor.FromHex("#4ca1fe");
		public override ElementColor ViewHeaderCurrentDayTextColor => ElementColor.FromHex("#4ca1fe");
		public override ElementColor SelectionBackgroundColor => ElementColor.FromHex("#686b75");
		public override ElementColor SelectionTextColor => ElementColor.White;
		public override ElementColor MonthCellBackgroundColor => ElementColor.FromHex("#484b55");
		public override ElementColor MonthCellTextColor => ElementColor.White;
		public override ElementColor MonthCellTodayMarkerColor => ElementColor.FromHex("#4ca1fe");
		public override ElementColor AppointmentTextColor => ElementColor.White;
		public override ElementColor AppointmentBorderColor => ElementColor.FromHex("#f2f2f2");
		/// <summary>
		/// Selected appointments take the base background hex for both text and border.
		/// </summary>
		public override ElementColor AppointmentSelectionTextColor => ElementColor.FromHex("#484b55");
		public override ElementColor AppointmentSelectionBorderColor => ElementColor.FromHex("#484b55");
		public override ElementColor TimeSlotBackgroundColor => ElementColor.FromHex("#484b55");
		public override ElementColor TimeSlotBorderColor => ElementColor.FromHex("#f2f2f2");
		public override ElementColor TimeSlotNonWorkingHoursBackgroundColor => ElementColor.FromHex("#686b75");
		/// <summary>
		/// Non-working-hour slots use the base hex for their borders, while normal slots use
		/// #f2f2f2.
		/// </summary>
		public override ElementColor TimeSlotNonWorkingHoursBorderColor => ElementColor.FromHex("#484b55");
		public override ElementColor TimeLabelTextColor => ElementColor.White;
		public override ElementColor AgendaViewBackgroundColor => ElementColor.FromHex("#686b75");
		public override ElementColor AgendaViewTitleTextColor => ElementColor.White;
		public override ElementColor AgendaViewTimeTextColor => ElementColor.White;
		public override ElementColor AgendaViewDateTextColor => ElementColor.White;
	}
}
