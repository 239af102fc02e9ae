/*
 * Supplies the light colour set for the calendar by overriding every ScheduleTheme property with a
 * fixed value. Each getter is expression-bodied, so the FromHex colours are parsed again on every
 * read instead of being stored; plain named colours come from ElementColor.White and
 * ElementColor.Black. Apart from the today blue, the scheme uses three greys: one for selection,
 * one for non-working hours and the agenda background, and one for slot borders.
 */
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Themes
{
	/// <summary>
	/// Light calendar scheme: white cells with black text, light grey for selection, non-working
	/// hours and the agenda, and the same blue as the dark scheme for today's markers.
	/// </summary>
	public class LightScheduleTheme : ScheduleTheme
	{
		public override ElementColor BackgroundColor => ElementColor.White;
		public override ElementColor HeaderBackgroundColor => ElementColor.White;
		public override ElementColor HeaderTextColor => ElementColor.Black;
		public override ElementColor ViewHeaderBackgroundColor => ElementColor.White;
		public override ElementColor ViewHeaderDateTextColor => ElementColor.Black;
		public override ElementColor ViewHeaderDayTextColor => ElementColor.Black;
		/// <summary>
		/// Current date, current day and the month-cell today marker share one hex value, so change
		/// all three together to keep today marked the same way in every view.
		/// </summary>
		public override ElementColor ViewHeaderCurrentDateTextColor => ElementColor.FromHex("#4ca1fe");
		public override ElementColor ViewHeaderCurrentDayTextColor => ElementColor.FromHex("#4ca1fe");
		public override ElementColor SelectionBackgroundColor => ElementColor.FromHex("#e6e6e6");
		public override ElementColor SelectionTextColor => ElementColor.Black;
		public override ElementColor MonthCellBackgroundColor => ElementColor.White;
		public override ElementColor MonthCellTextColor => ElementColor.Black;
		public override ElementColor MonthCellTodayMarkerColor => ElementColor.FromHex("#4ca1fe");
		/// <summary>
		/// Appointment text stays white whether or not the appointment is selected; only the border
		/// changes on selection.
		/// </summary>
		public override ElementColor AppointmentTextColor => ElementColor.White;
		public override ElementColor AppointmentBorderColor => ElementColor.FromHex("#484b55");
		public override ElementColor AppointmentSelectionTextColor => ElementColor.White;
		/// <summary>
		/// Selection swaps the dark appointment border for white.
		/// </summary>
		public override ElementColor AppointmentSelectionBorderColor => ElementColor.White;
		public override ElementColor TimeSlotBackgroundColor => ElementColor.White;
		public override ElementColor TimeSlotBorderColor => ElementColor.FromHex("#d9d9d9");
		/// <summary>
		/// Non-working hours keep the same border grey as ordinary slots and differ only in their
		/// fill, which is the same grey as the agenda background.
		/// </summary>
		public override ElementColor TimeSlotNonWorkingHoursBackgroundColor => ElementColor.FromHex("#f2f2f2");
		public override ElementColor TimeSlotNonWorkingHoursBorderColor => ElementColor.FromHex("#d9d9d9");
		public override ElementColor TimeLabelTextColor => ElementColor.Black;
		public override ElementColor AgendaViewBackgroundColor => ElementColor.FromHex("#f2f2f2");
		public override ElementColor AgendaViewTitleTextColor => ElementColor.Black;
		public override ElementColor AgendaViewTimeTextColor => ElementColor.Black;
		public override ElementColor AgendaViewDateTextColor => ElementColor.Black;
	}
}
