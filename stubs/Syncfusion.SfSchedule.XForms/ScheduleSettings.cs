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
        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(ViewHeaderStyle), Color.Default);

        public static readonly BindableProperty DateTextColorProperty =
            BindableProperty.Create(nameof(DateTextColor), typeof(Color), typeof(ViewHeaderStyle), Color.Default);

        public static readonly BindableProperty DayTextColorProperty =
            BindableProperty.Create(nameof(DayTextColor), typeof(Color), typeof(ViewHeaderStyle), Color.Default);

        public static readonly BindableProperty CurrentDateTextColorProperty =
            BindableProperty.Create(nameof(CurrentDateTextColor), typeof(Color), typeof(ViewHeaderStyle), Color.Default);

        public static readonly BindableProperty CurrentDayTextColorProperty =
            BindableProperty.Create(nameof(CurrentDayTextColor), typeof(Color), typeof(ViewHeaderStyle), Color.Default);

        public static readonly BindableProperty DateFontSizeProperty =
            BindableProperty.Create(nameof(DateFontSize), typeof(double), typeof(ViewHeaderStyle), 0d);

        public static readonly BindableProperty DayFontSizeProperty =
            BindableProperty.Create(nameof(DayFontSize), typeof(double), typeof(ViewHeaderStyle), 0d);

        public Color BackgroundColor
        {
            get => (Color)GetValue(BackgroundColorProperty);
            set => SetValue(BackgroundColorProperty, value);
        }

        public Color DateTextColor
        {
            get => (Color)GetValue(DateTextColorProperty);
            set => SetValue(DateTextColorProperty, value);
        }

        public Color DayTextColor
        {
            get => (Color)GetValue(DayTextColorProperty);
            set => SetValue(DayTextColorProperty, value);
        }

        public Color CurrentDateTextColor
        {
            get => (Color)GetValue(CurrentDateTextColorProperty);
            set => SetValue(CurrentDateTextColorProperty, value);
        }

        public Color CurrentDayTextColor
        {
            get => (Color)GetValue(CurrentDayTextColorProperty);
            set => SetValue(CurrentDayTextColorProperty, value);
        }

        public double DateFontSize
        {
            get => (double)GetValue(DateFontSizeProperty);
            set => SetValue(DateFontSizeProperty, value);
        }

        public double DayFontSize
        {
            get => (double)GetValue(DayFontSizeProperty);
            set => SetValue(DayFontSizeProperty, value);
        }
    }

    /// <summary>
    /// The look of the month view's day cells.
    /// </summary>
    public class MonthViewCellStyle : BindableObject
    {
        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(MonthViewCellStyle), Color.Default);

        public static readonly BindableProperty TodayBackgroundColorProperty =
            BindableProperty.Create(nameof(TodayBackgroundColor), typeof(Color), typeof(MonthViewCellStyle), Color.Default);

        public static readonly BindableProperty PreviousMonthBackgroundColorProperty =
            BindableProperty.Create(nameof(PreviousMonthBackgroundColor), typeof(Color), typeof(MonthViewCellStyle), Color.Default);

        public static readonly BindableProperty NextMonthBackgroundColorProperty =
            BindableProperty.Create(nameof(NextMonthBackgroundColor), typeof(Color), typeof(MonthViewCellStyle), Color.Default);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(MonthViewCellStyle), Color.Default);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(MonthViewCellStyle), 0d);

        public Color BackgroundColor
        {
            get => (Color)GetValue(BackgroundColorProperty);
            set => SetValue(BackgroundColorProperty, value);
        }

        public Color TodayBackgroundColor
        {
            get => (Color)GetValue(TodayBackgroundColorProperty);
            set => SetValue(TodayBackgroundColorProperty, value);
        }

        public Color PreviousMonthBackgroundColor
        {
            get => (Color)GetValue(PreviousMonthBackgroundColorProperty);
            set => SetValue(PreviousMonthBackgroundColorProperty, value);
        }

        public Color NextMonthBackgroundColor
        {
            get => (Color)GetValue(NextMonthBackgroundColorProperty);
            set => SetValue(NextMonthBackgroundColorProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }
    }

    /// <summary>
    /// The look of the appointments.
    /// </summary>
    public class AppointmentStyle : BindableObject
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(AppointmentStyle), Color.Default);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(AppointmentStyle), Color.Default);

        public static readonly BindableProperty SelectionTextColorProperty =
            BindableProperty.Create(nameof(SelectionTextColor), typeof(Color), typeof(AppointmentStyle), Color.Default);

        public static readonly BindableProperty SelectionBorderColorProperty =
            BindableProperty.Create(nameof(SelectionBorderColor), typeof(Color), typeof(AppointmentStyle), Color.Default);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(AppointmentStyle), 0d);

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public Color SelectionTextColor
        {
            get => (Color)GetValue(SelectionTextColorProperty);
            set => SetValue(SelectionTextColorProperty, value);
        }

        public Color SelectionBorderColor
        {
            get => (Color)GetValue(SelectionBorderColorProperty);
            set => SetValue(SelectionBorderColorProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }
    }

    /// <summary>
    /// The look of the time labels beside the time slots.
    /// </summary>
    public abstract class LabelSettings : BindableObject
    {
        public static readonly BindableProperty TimeLabelColorProperty =
            BindableProperty.Create(nameof(TimeLabelColor), typeof(Color), typeof(LabelSettings), Color.Default);

        public static readonly BindableProperty TimeLabelSizeProperty =
            BindableProperty.Create(nameof(TimeLabelSize), typeof(double), typeof(LabelSettings), 0d);

        public static readonly BindableProperty TimeFormatProperty =
            BindableProperty.Create(nameof(TimeFormat), typeof(string), typeof(LabelSettings), null);

        public Color TimeLabelColor
        {
            get => (Color)GetValue(TimeLabelColorProperty);
            set => SetValue(TimeLabelColorProperty, value);
        }

        public double TimeLabelSize
        {
            get => (double)GetValue(TimeLabelSizeProperty);
            set => SetValue(TimeLabelSizeProperty, value);
        }

        public string TimeFormat
        {
            get => (string)GetValue(TimeFormatProperty);
            set => SetValue(TimeFormatProperty, value);
        }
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
        public static readonly BindableProperty WorkStartHourProperty =
            BindableProperty.Create(nameof(WorkStartHour), typeof(double), typeof(TimeSlotSettings), 0d);

        public static readonly BindableProperty WorkEndHourProperty =
            BindableProperty.Create(nameof(WorkEndHour), typeof(double), typeof(TimeSlotSettings), 0d);

        public static readonly BindableProperty TimeSlotColorProperty =
            BindableProperty.Create(nameof(TimeSlotColor), typeof(Color), typeof(TimeSlotSettings), Color.Default);

        public static readonly BindableProperty TimeSlotBorderColorProperty =
            BindableProperty.Create(nameof(TimeSlotBorderColor), typeof(Color), typeof(TimeSlotSettings), Color.Default);

        public static readonly BindableProperty NonWorkingHoursTimeSlotColorProperty =
            BindableProperty.Create(nameof(NonWorkingHoursTimeSlotColor), typeof(Color), typeof(TimeSlotSettings), Color.Default);

        public static readonly BindableProperty NonWorkingHoursTimeSlotBorderColorProperty =
            BindableProperty.Create(nameof(NonWorkingHoursTimeSlotBorderColor), typeof(Color), typeof(TimeSlotSettings), Color.Default);

        public double WorkStartHour
        {
            get => (double)GetValue(WorkStartHourProperty);
            set => SetValue(WorkStartHourProperty, value);
        }

        public double WorkEndHour
        {
            get => (double)GetValue(WorkEndHourProperty);
            set => SetValue(WorkEndHourProperty, value);
        }

        public Color TimeSlotColor
        {
            get => (Color)GetValue(TimeSlotColorProperty);
            set => SetValue(TimeSlotColorProperty, value);
        }

        public Color TimeSlotBorderColor
        {
            get => (Color)GetValue(TimeSlotBorderColorProperty);
            set => SetValue(TimeSlotBorderColorProperty, value);
        }

        public Color NonWorkingHoursTimeSlotColor
        {
            get => (Color)GetValue(NonWorkingHoursTimeSlotColorProperty);
            set => SetValue(NonWorkingHoursTimeSlotColorProperty, value);
        }

        public Color NonWorkingHoursTimeSlotBorderColor
        {
            get => (Color)GetValue(NonWorkingHoursTimeSlotBorderColorProperty);
            set => SetValue(NonWorkingHoursTimeSlotBorderColorProperty, value);
        }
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
            BindableProperty.Create(nameof(VerticalLineColor), typeof(Color), typeof(WeekViewSettings), Color.Default);

        private WeekLabelSettings _weekLabelSettings;

        public Color VerticalLineColor
        {
            get => (Color)GetValue(VerticalLineColorProperty);
            set => SetValue(VerticalLineColorProperty, value);
        }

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
            BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(AgendaViewStyle), Color.Default);

        public static readonly BindableProperty SubjectFontColorProperty =
            BindableProperty.Create(nameof(SubjectFontColor), typeof(Color), typeof(AgendaViewStyle), Color.Default);

        public static readonly BindableProperty TimeFontColorProperty =
            BindableProperty.Create(nameof(TimeFontColor), typeof(Color), typeof(AgendaViewStyle), Color.Default);

        public static readonly BindableProperty DateFontColorProperty =
            BindableProperty.Create(nameof(DateFontColor), typeof(Color), typeof(AgendaViewStyle), Color.Default);

        public static readonly BindableProperty SubjectFontSizeProperty =
            BindableProperty.Create(nameof(SubjectFontSize), typeof(double), typeof(AgendaViewStyle), 0d);

        public static readonly BindableProperty TimeFontSizeProperty =
            BindableProperty.Create(nameof(TimeFontSize), typeof(double), typeof(AgendaViewStyle), 0d);

        public static readonly BindableProperty DateFontSizeProperty =
            BindableProperty.Create(nameof(DateFontSize), typeof(double), typeof(AgendaViewStyle), 0d);

        public static readonly BindableProperty TimeFormatProperty =
            BindableProperty.Create(nameof(TimeFormat), typeof(string), typeof(AgendaViewStyle), null);

        public Color BackgroundColor
        {
            get => (Color)GetValue(BackgroundColorProperty);
            set => SetValue(BackgroundColorProperty, value);
        }

        public Color SubjectFontColor
        {
            get => (Color)GetValue(SubjectFontColorProperty);
            set => SetValue(SubjectFontColorProperty, value);
        }

        public Color TimeFontColor
        {
            get => (Color)GetValue(TimeFontColorProperty);
            set => SetValue(TimeFontColorProperty, value);
        }

        public Color DateFontColor
        {
            get => (Color)GetValue(DateFontColorProperty);
            set => SetValue(DateFontColorProperty, value);
        }

        public double SubjectFontSize
        {
            get => (double)GetValue(SubjectFontSizeProperty);
            set => SetValue(SubjectFontSizeProperty, value);
        }

        public double TimeFontSize
        {
            get => (double)GetValue(TimeFontSizeProperty);
            set => SetValue(TimeFontSizeProperty, value);
        }

        public double DateFontSize
        {
            get => (double)GetValue(DateFontSizeProperty);
            set => SetValue(DateFontSizeProperty, value);
        }

        public string TimeFormat
        {
            get => (string)GetValue(TimeFormatProperty);
            set => SetValue(TimeFormatProperty, value);
        }
    }

    /// <summary>
    /// The month view's settings.
    /// </summary>
    public class MonthViewSettings : BindableObject
    {
        public static readonly BindableProperty SelectionTextColorProperty =
            BindableProperty.Create(nameof(SelectionTextColor), typeof(Color), typeof(MonthViewSettings), Color.Default);

        public static readonly BindableProperty TodayBackgroundProperty =
            BindableProperty.Create(nameof(TodayBackground), typeof(Color), typeof(MonthViewSettings), Color.Default);

        public static readonly BindableProperty ShowAgendaViewProperty =
            BindableProperty.Create(nameof(ShowAgendaView), typeof(bool), typeof(MonthViewSettings), false);

        private AgendaViewStyle _agendaViewStyle;

        public Color SelectionTextColor
        {
            get => (Color)GetValue(SelectionTextColorProperty);
            set => SetValue(SelectionTextColorProperty, value);
        }

        public Color TodayBackground
        {
            get => (Color)GetValue(TodayBackgroundProperty);
            set => SetValue(TodayBackgroundProperty, value);
        }

        public bool ShowAgendaView
        {
            get => (bool)GetValue(ShowAgendaViewProperty);
            set => SetValue(ShowAgendaViewProperty, value);
        }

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
