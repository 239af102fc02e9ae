// Stands in for Syncfusion.SfSchedule.XForms' look and settings objects (ViewHeaderStyle,
// MonthViewCellStyle, AppointmentStyle, the label, day, week and month view settings and the agenda
// style): bindable settings that take the schedule's binding context and hand it on to the settings
// they hold.
using Xamarin.Forms;

namespace Syncfusion.SfSchedule.XForms
{
    /// <summary>
    /// The look of the day names and dates above the day and week views' columns.
    /// </summary>
    public class ViewHeaderStyle : BindableObject
    {
        /// <summary>
        /// Each property in this file is only a BindableProperty field with no matching CLR
        /// property. Code must therefore read and write them through GetValue and SetValue. The
        /// library's classes also expose them as ordinary properties, such as BackgroundColor.
        /// </summary>
        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create("BackgroundColor", typeof(Color), typeof(ViewHeaderStyle), Color.Default);

        public static readonly BindableProperty DateTextColorProperty =
            BindableProperty.Create("DateTextColor", typeof(Color), typeof(ViewHeaderStyle), Color.Default);

        public static readonly BindableProperty DayTextColorProperty =
            BindableProperty.Create("DayTextColor", typeof(Color), typeof(ViewHeaderStyle), Color.Default);

        public static readonly BindableProperty CurrentDateTextColorProperty =
            BindableProperty.Create("CurrentDateTextColor", typeof(Color), typeof(ViewHeaderStyle), Color.Default);

        public static readonly BindableProperty CurrentDayTextColorProperty =
            BindableProperty.Create("CurrentDayTextColor", typeof(Color), typeof(ViewHeaderStyle), Color.Default);

        public static readonly BindableProperty DateFontSizeProperty =
            BindableProperty.Create("DateFontSize", typeof(double), typeof(ViewHeaderStyle), 0d);

        public static readonly BindableProperty DayFontSizeProperty =
            BindableProperty.Create("DayFontSize", typeof(double), typeof(ViewHeaderStyle), 0d);
    }

    /// <summary>
    /// The look of the month view's day cells.
    /// </summary>
    public class MonthViewCellStyle : BindableObject
    {
        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create("BackgroundColor", typeof(Color), typeof(MonthViewCellStyle), Color.Default);

        public static readonly BindableProperty TodayBackgroundColorProperty =
            BindableProperty.Create("TodayBackgroundColor", typeof(Color), typeof(MonthViewCellStyle), Color.Default);

        public static readonly BindableProperty PreviousMonthBackgroundColorProperty =
            BindableProperty.Create("PreviousMonthBackgroundColor", typeof(Color), typeof(MonthViewCellStyle), Color.Default);

        public static readonly BindableProperty NextMonthBackgroundColorProperty =
            BindableProperty.Create("NextMonthBackgroundColor", typeof(Color), typeof(MonthViewCellStyle), Color.Default);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create("TextColor", typeof(Color), typeof(MonthViewCellStyle), Color.Default);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create("FontSize", typeof(double), typeof(MonthViewCellStyle), 0d);
    }

    /// <summary>
    /// The look of the appointments.
    /// </summary>
    public class AppointmentStyle : BindableObject
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create("TextColor", typeof(Color), typeof(AppointmentStyle), Color.Default);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create("BorderColor", typeof(Color), typeof(AppointmentStyle), Color.Default);

        public static readonly BindableProperty SelectionTextColorProperty =
            BindableProperty.Create("SelectionTextColor", typeof(Color), typeof(AppointmentStyle), Color.Default);

        public static readonly BindableProperty SelectionBorderColorProperty =
            BindableProperty.Create("SelectionBorderColor", typeof(Color), typeof(AppointmentStyle), Color.Default);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create("FontSize", typeof(double), typeof(AppointmentStyle), 0d);
    }

    /// <summary>
    /// The look of the time labels beside the time slots.
    /// </summary>
    public abstract class LabelSettings : BindableObject
    {
        public static readonly BindableProperty TimeLabelColorProperty =
            BindableProperty.Create("TimeLabelColor", typeof(Color), typeof(LabelSettings), Color.Default);

        public static readonly BindableProperty TimeLabelSizeProperty =
            BindableProperty.Create("TimeLabelSize", typeof(double), typeof(LabelSettings), 0d);

        public static readonly BindableProperty TimeFormatProperty =
            BindableProperty.Create("TimeFormat", typeof(string), typeof(LabelSettings), null);
    }

    public class DayLabelSettings : LabelSettings
    {

    }

    public class WeekLabelSettings : LabelSettings
    {

    }

    /// <summary>
    /// The working hours and the look of the time slots of the day and week views.
    /// </summary>
    public abstract class TimeSlotSettings : BindableObject
    {
        /// <summary>
        /// WorkStartHour and WorkEndHour both default to 0 in this stub, which leaves the working
        /// hours empty unless a caller sets them; the library's own default runs from 9 to 18.
        /// </summary>
        public static readonly BindableProperty WorkStartHourProperty =
            BindableProperty.Create("WorkStartHour", typeof(double), typeof(TimeSlotSettings), 0d);

        public static readonly BindableProperty WorkEndHourProperty =
            BindableProperty.Create("WorkEndHour", typeof(double), typeof(TimeSlotSettings), 0d);

        public static readonly BindableProperty TimeSlotColorProperty =
            BindableProperty.Create("TimeSlotColor", typeof(Color), typeof(TimeSlotSettings), Color.Default);

        public static readonly BindableProperty TimeSlotBorderColorProperty =
            BindableProperty.Create("TimeSlotBorderColor", typeof(Color), typeof(TimeSlotSettings), Color.Default);

        public static readonly BindableProperty NonWorkingHoursTimeSlotColorProperty =
            BindableProperty.Create("NonWorkingHoursTimeSlotColor", typeof(Color), typeof(TimeSlotSettings), Color.Default);

        public static readonly BindableProperty NonWorkingHoursTimeSlotBorderColorProperty =
            BindableProperty.Create("NonWorkingHoursTimeSlotBorderColor", typeof(Color), typeof(TimeSlotSettings), Color.Default);
    }

    public class DayViewSettings : TimeSlotSettings
    {
        private DayLabelSettings _dayLabelSettings;

        public DayLabelSettings DayLabelSettings
        {
            get => _dayLabelSettings;
            set
            {
                _dayLabelSettings = value;
                if (value != null)
                {
                    SetInheritedBindingContext(value, BindingContext);
                }
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (_dayLabelSettings != null)
            {
                SetInheritedBindingContext(_dayLabelSettings, BindingContext);
            }
        }
    }

    public class WeekViewSettings : TimeSlotSettings
    {
        public static readonly BindableProperty VerticalLineColorProperty =
            BindableProperty.Create("VerticalLineColor", typeof(Color), typeof(WeekViewSettings), Color.Default);

        private WeekLabelSettings _weekLabelSettings;

        public WeekLabelSettings WeekLabelSettings
        {
            get => _weekLabelSettings;
            set
            {
                _weekLabelSettings = value;
                if (value != null)
                {
                    SetInheritedBindingContext(value, BindingContext);
                }
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (_weekLabelSettings != null)
            {
                SetInheritedBindingContext(_weekLabelSettings, BindingContext);
            }
        }
    }

    /// <summary>
    /// The look of the list of a day's appointments below the month view.
    /// </summary>
    public class AgendaViewStyle : BindableObject
    {
        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create("BackgroundColor", typeof(Color), typeof(AgendaViewStyle), Color.Default);

        public static readonly BindableProperty SubjectFontColorProperty =
            BindableProperty.Create("SubjectFontColor", typeof(Color), typeof(AgendaViewStyle), Color.Default);

        public static readonly BindableProperty TimeFontColorProperty =
            BindableProperty.Create("TimeFontColor", typeof(Color), typeof(AgendaViewStyle), Color.Default);

        public static readonly BindableProperty DateFontColorProperty =
            BindableProperty.Create("DateFontColor", typeof(Color), typeof(AgendaViewStyle), Color.Default);

        public static readonly BindableProperty SubjectFontSizeProperty =
            BindableProperty.Create("SubjectFontSize", typeof(double), typeof(AgendaViewStyle), 0d);

        public static readonly BindableProperty TimeFontSizeProperty =
            BindableProperty.Create("TimeFontSize", typeof(double), typeof(AgendaViewStyle), 0d);

        public static readonly BindableProperty DateFontSizeProperty =
            BindableProperty.Create("DateFontSize", typeof(double), typeof(AgendaViewStyle), 0d);

        public static readonly BindableProperty TimeFormatProperty =
            BindableProperty.Create("TimeFormat", typeof(string), typeof(AgendaViewStyle), null);
    }

    /// <summary>
    /// The month view's settings.
    /// </summary>
    public class MonthViewSettings : BindableObject
    {
        public static readonly BindableProperty SelectionTextColorProperty =
            BindableProperty.Create("SelectionTextColor", typeof(Color), typeof(MonthViewSettings), Color.Default);

        public static readonly BindableProperty TodayBackgroundProperty =
            BindableProperty.Create("TodayBackground", typeof(Color), typeof(MonthViewSettings), Color.Default);

        public static readonly BindableProperty ShowAgendaViewProperty =
            BindableProperty.Create("ShowAgendaView", typeof(bool), typeof(MonthViewSettings), false);

        private AgendaViewStyle _agendaViewStyle;

        public AgendaViewStyle AgendaViewStyle
        {
            get => _agendaViewStyle;
            set
            {
                _agendaViewStyle = value;
                if (value != null)
                {
                    SetInheritedBindingContext(value, BindingContext);
                }
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (_agendaViewStyle != null)
            {
                SetInheritedBindingContext(_agendaViewStyle, BindingContext);
            }
        }
    }
}
