/*
 * Stacks a grey separator, a header holding a tappable month label and a calendar button, and a
 * schedule that takes its styles from shared resources and has its tap and date handlers attached.
 */
using Syncfusion.SfSchedule.XForms;
using cyrolin.Core.Behaviors;
using cyrolin.Core.Converters;
using Xamarin.Forms;

namespace cyrolin.Core.Controls.Elements
{
    public partial class ScheduleControl : StackLayout
    {
        private Label _monthLabel;
        private SfSchedule _scheduleView;

        /// <summary>
        /// Builds the schedule view in code; every setting binds to theme properties on the
        /// inherited BindingContext.
        /// </summary>
        private void InitializeComponent()
        {
            var colorConverter = (IValueConverter)Application.Current.Resources["ElementColorConverter"];
            var scheduleViewConverter = new ScheduleViewConverter();
            var separatorColor = Color.FromRgb(216, 216, 216);

            Binding ColorBinding(string path) => new Binding(path, converter: colorConverter);

            var resources = new ResourceDictionary();
            Resources = resources;
            resources.Add("ScheduleViewConverter", scheduleViewConverter);

            var viewHeaderStyle = new ViewHeaderStyle();
            viewHeaderStyle.SetBinding(ViewHeaderStyle.BackgroundColorProperty, ColorBinding("ScheduleViewHeaderBackgroundColor"));
            viewHeaderStyle.SetBinding(ViewHeaderStyle.DateTextColorProperty, ColorBinding("ScheduleViewHeaderDateTextColor"));
            viewHeaderStyle.SetBinding(ViewHeaderStyle.DayTextColorProperty, ColorBinding("ScheduleViewHeaderDayTextColor"));
            viewHeaderStyle.SetBinding(ViewHeaderStyle.CurrentDateTextColorProperty, ColorBinding("ScheduleViewHeaderCurrentDateTextColor"));
            viewHeaderStyle.SetBinding(ViewHeaderStyle.CurrentDayTextColorProperty, ColorBinding("ScheduleViewHeaderCurrentDayTextColor"));
            viewHeaderStyle.SetBinding(ViewHeaderStyle.DateFontSizeProperty, new Binding("ScheduleViewHeaderDateFontSize"));
            viewHeaderStyle.SetBinding(ViewHeaderStyle.DayFontSizeProperty, new Binding("ScheduleViewHeaderDayFontSize"));
            resources.Add("ViewHeaderStyle", viewHeaderStyle);

            var monthViewCellStyle = new MonthViewCellStyle();
            monthViewCellStyle.SetBinding(MonthViewCellStyle.BackgroundColorProperty, ColorBinding("ScheduleMonthCellBackgroundColor"));
            monthViewCellStyle.SetBinding(MonthViewCellStyle.TodayBackgroundColorProperty, ColorBinding("ScheduleMonthCellBackgroundColor"));
            monthViewCellStyle.SetBinding(MonthViewCellStyle.PreviousMonthBackgroundColorProperty, ColorBinding("ScheduleMonthCellBackgroundColor"));
            monthViewCellStyle.SetBinding(MonthViewCellStyle.NextMonthBackgroundColorProperty, ColorBinding("ScheduleMonthCellBackgroundColor"));
            monthViewCellStyle.SetBinding(MonthViewCellStyle.TextColorProperty, ColorBinding("ScheduleMonthCellTextColor"));
            monthViewCellStyle.SetBinding(MonthViewCellStyle.FontSizeProperty, new Binding("ScheduleMonthCellFontSize"));
            resources.Add("MonthViewCellStyle", monthViewCellStyle);

            var appointmentStyle = new AppointmentStyle();
            appointmentStyle.SetBinding(AppointmentStyle.TextColorProperty, ColorBinding("ScheduleAppointmentTextColor"));
            appointmentStyle.SetBinding(AppointmentStyle.BorderColorProperty, ColorBinding("ScheduleAppointmentBorderColor"));
            appointmentStyle.SetBinding(AppointmentStyle.SelectionTextColorProperty, ColorBinding("ScheduleAppointmentSelectionTextColor"));
            appointmentStyle.SetBinding(AppointmentStyle.SelectionBorderColorProperty, ColorBinding("ScheduleAppointmentSelectionBorderColor"));
            appointmentStyle.SetBinding(AppointmentStyle.FontSizeProperty, new Binding("ScheduleAppointmentFontSize"));
            resources.Add("AppointmentStyle", appointmentStyle);

            var dayLabelSettings = new DayLabelSettings();
            dayLabelSettings.SetBinding(DayLabelSettings.TimeLabelColorProperty, ColorBinding("ScheduleTimeLabelTextColor"));
            dayLabelSettings.SetBinding(DayLabelSettings.TimeLabelSizeProperty, new Binding("ScheduleTimeLabelFontSize"));
            dayLabelSettings.SetBinding(DayLabelSettings.TimeFormatProperty, new Binding("NativeTimeSlotTimeFormat"));
            resources.Add("DayLabelSettings", dayLabelSettings);

            var dayViewSettings = new DayViewSettings();
            dayViewSettings.SetBinding(DayViewSettings.WorkStartHourProperty, new Binding("ScheduleWorkStartHour"));
            dayViewSettings.SetBinding(DayViewSettings.WorkEndHourProperty, new Binding("ScheduleWorkEndHour"));
            dayViewSettings.SetBinding(DayViewSettings.TimeSlotColorProperty, ColorBinding("ScheduleTimeSlotBackgroundColor"));
            dayViewSettings.SetBinding(DayViewSettings.TimeSlotBorderColorProperty, ColorBinding("ScheduleTimeSlotBorderColor"));
            dayViewSettings.SetBinding(DayViewSettings.NonWorkingHoursTimeSlotColorProperty, ColorBinding("ScheduleTimeSlotNonWorkingHoursBackgroundColor"));
            dayViewSettings.SetBinding(DayViewSettings.NonWorkingHoursTimeSlotBorderColorProperty, ColorBinding("ScheduleTimeSlotNonWorkingHoursBorderColor"));
            dayViewSettings.DayLabelSettings = dayLabelSettings;
            resources.Add("DayViewSettings", dayViewSettings);

            var weekLabelSettings = new WeekLabelSettings();
            weekLabelSettings.SetBinding(WeekLabelSettings.TimeLabelColorProperty, ColorBinding("ScheduleTimeLabelTextColor"));
            weekLabelSettings.SetBinding(WeekLabelSettings.TimeLabelSizeProperty, new Binding("ScheduleTimeLabelFontSize"));
            weekLabelSettings.SetBinding(WeekLabelSettings.TimeFormatProperty, new Binding("NativeTimeSlotTimeFormat"));
            resources.Add("WeekLabelSettings", weekLabelSettings);

            var weekViewSettings = new WeekViewSettings();
            weekViewSettings.SetBinding(WeekViewSettings.WorkStartHourProperty, new Binding("ScheduleWorkStartHour"));
            weekViewSettings.SetBinding(WeekViewSettings.WorkEndHourProperty, new Binding("ScheduleWorkEndHour"));
            weekViewSettings.SetBinding(WeekViewSettings.TimeSlotColorProperty, ColorBinding("ScheduleTimeSlotBackgroundColor"));
            weekViewSettings.SetBinding(WeekViewSettings.TimeSlotBorderColorProperty, ColorBinding("ScheduleTimeSlotBorderColor"));
            weekViewSettings.SetBinding(WeekViewSettings.NonWorkingHoursTimeSlotColorProperty, ColorBinding("ScheduleTimeSlotNonWorkingHoursBackgroundColor"));
            weekViewSettings.SetBinding(WeekViewSettings.NonWorkingHoursTimeSlotBorderColorProperty, ColorBinding("ScheduleTimeSlotNonWorkingHoursBorderColor"));
            weekViewSettings.SetValue(WeekViewSettings.VerticalLineColorProperty, separatorColor);
            weekViewSettings.WeekLabelSettings = weekLabelSettings;
            resources.Add("WeekViewSettings", weekViewSettings);

            var agendaViewStyle = new AgendaViewStyle();
            agendaViewStyle.SetBinding(AgendaViewStyle.BackgroundColorProperty, ColorBinding("ScheduleAgendaViewBackgroundColor"));
            agendaViewStyle.SetBinding(AgendaViewStyle.SubjectFontColorProperty, ColorBinding("ScheduleAgendaViewTitleTextColor"));
            agendaViewStyle.SetBinding(AgendaViewStyle.TimeFontColorProperty, ColorBinding("ScheduleAgendaViewTimeTextColor"));
            agendaViewStyle.SetBinding(AgendaViewStyle.DateFontColorProperty, ColorBinding("ScheduleAgendaViewDateTextColor"));
            agendaViewStyle.SetBinding(AgendaViewStyle.SubjectFontSizeProperty, new Binding("ScheduleAgendaViewTitleFontSize"));
            agendaViewStyle.SetBinding(AgendaViewStyle.TimeFontSizeProperty, new Binding("ScheduleAgendaViewTimeFontSize"));
            agendaViewStyle.SetBinding(AgendaViewStyle.DateFontSizeProperty, new Binding("ScheduleAgendaViewDateFontSize"));
            agendaViewStyle.SetBinding(AgendaViewStyle.TimeFormatProperty, new Binding("NativeShortTimeFormat"));
            resources.Add("AgendaViewStyle", agendaViewStyle);

            var monthViewSettings = new MonthViewSettings();
            monthViewSettings.SetBinding(MonthViewSettings.SelectionTextColorProperty, ColorBinding("ScheduleSelectionTextColor"));
            monthViewSettings.SetBinding(MonthViewSettings.TodayBackgroundProperty, ColorBinding("ScheduleMonthCellTodayMarkerColor"));
            monthViewSettings.SetValue(MonthViewSettings.ShowAgendaViewProperty, true);
            monthViewSettings.AgendaViewStyle = agendaViewStyle;
            resources.Add("MonthViewSettings", monthViewSettings);

            Spacing = 0;

            var separator = new BoxView
            {
                Color = separatorColor,
                HeightRequest = 1
            };
            Children.Add(separator);

            var header = new StackLayout
            {
                Padding = new Thickness(10, 0),
                Spacing = 0,
                Orientation = StackOrientation.Horizontal
            };
            header.SetBinding(BackgroundColorProperty, ColorBinding("ScheduleHeaderBackgroundColor"));

            _monthLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 10)
            };
            _monthLabel.SetBinding(Label.TextColorProperty, ColorBinding("ScheduleHeaderTextColor"));
            _monthLabel.SetBinding(Label.FontSizeProperty, new Binding("ScheduleHeaderFontSize"));
            var monthLabelTap = new TapGestureRecognizer();
            monthLabelTap.Tapped += OnTapGestureRecognizerTapped;
            _monthLabel.GestureRecognizers.Add(monthLabelTap);
            header.Children.Add(_monthLabel);

            var calendarButton = new FlatButton
            {
                HeightRequest = 50,
                WidthRequest = 50,
                Text = "\uE692",
                FontSize = 16
            };
            calendarButton.SetBinding(Button.TextColorProperty, ColorBinding("ScheduleHeaderTextColor"));
            calendarButton.Clicked += OnCalendarButtonClicked;
            calendarButton.Style = (Style)Application.Current.Resources["IconButtonStyle"];
            header.Children.Add(calendarButton);

            Children.Add(header);

            _scheduleView = new SfSchedule
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            _scheduleView.SetBinding(SfSchedule.DataSourceProperty, new Binding("AppointmentList"));
            _scheduleView.SetBinding(SfSchedule.TimeIntervalProperty, new Binding("ScheduleTimeSlotInterval"));
            _scheduleView.SetBinding(SfSchedule.TimeIntervalHeightProperty, new Binding("ScheduleTimeSlotHeight"));
            _scheduleView.SetBinding(SfSchedule.ViewHeaderHeightProperty, new Binding("ScheduleViewHeaderHeight"));
            _scheduleView.SetBinding(SfSchedule.BackgroundColorProperty, ColorBinding("BackgroundColor"));
            _scheduleView.SetBinding(SfSchedule.ScheduleViewProperty, new Binding("ScheduleViewMode", converter: scheduleViewConverter));
            _scheduleView.ViewHeaderStyle = viewHeaderStyle;
            _scheduleView.MonthCellStyle = monthViewCellStyle;
            _scheduleView.AppointmentStyle = appointmentStyle;
            _scheduleView.DayViewSettings = dayViewSettings;
            _scheduleView.WeekViewSettings = weekViewSettings;
            _scheduleView.MonthViewSettings = monthViewSettings;
            _scheduleView.VisibleDatesChangedEvent += OnVisibleDatesChangedEvent;
            _scheduleView.ViewHeaderTapped += OnViewHeaderTapped;
            _scheduleView.MonthInlineAppointmentTapped += OnMonthInlineAppointmentTapped;
            _scheduleView.CellTapped += OnCellTapped;
            _scheduleView.CellDoubleTapped += OnCellDoubleTapped;
            _scheduleView.SetValue(SfSchedule.HeaderHeightProperty, 0d);

            var collapseHeaderBehavior = new CollapseHeaderBehavior();
            collapseHeaderBehavior.SetBinding(CollapseHeaderBehavior.IsDisabledProperty, new Binding("DisableAutoCollapseHeader"));
            _scheduleView.Behaviors.Add(collapseHeaderBehavior);

            Children.Add(_scheduleView);
        }
    }
}
