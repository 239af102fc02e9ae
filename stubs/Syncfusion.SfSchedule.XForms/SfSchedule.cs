// Stands in for Syncfusion.SfSchedule.XForms' SfSchedule: a view that holds the appointments, the
// shown period and the look settings, and hands its binding context on to the settings. Nothing is
// drawn. NavigateTo and a change of ScheduleView raise VisibleDatesChangedEvent with the dates the
// view shows; taps are played by the Send... methods, which find the tapped appointment through
// AppointmentMapping and raise the tap events as the schedule would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using Xamarin.Forms;

namespace Syncfusion.SfSchedule.XForms
{
    public class SfSchedule : View
    {
        /// <summary>
        /// The appointments: items whose properties AppointmentMapping names.
        /// </summary>
        public static readonly BindableProperty DataSourceProperty =
            BindableProperty.Create("DataSource", typeof(IEnumerable), typeof(SfSchedule), null);

        /// <summary>
        /// Minutes per time slot in the day and week views.
        /// </summary>
        public static readonly BindableProperty TimeIntervalProperty =
            BindableProperty.Create("TimeInterval", typeof(double), typeof(SfSchedule), 60d);

        public static readonly BindableProperty TimeIntervalHeightProperty =
            BindableProperty.Create("TimeIntervalHeight", typeof(double), typeof(SfSchedule), 50d);

        public static readonly BindableProperty ViewHeaderHeightProperty =
            BindableProperty.Create("ViewHeaderHeight", typeof(double), typeof(SfSchedule), 50d);

        /// <summary>
        /// 0 hides the schedule's own header.
        /// </summary>
        public static readonly BindableProperty HeaderHeightProperty =
            BindableProperty.Create("HeaderHeight", typeof(double), typeof(SfSchedule), 50d);

        public static readonly BindableProperty ScheduleViewProperty =
            BindableProperty.Create(nameof(ScheduleView), typeof(ScheduleView), typeof(SfSchedule), ScheduleView.DayView,
                propertyChanged: (b, o, n) => ((SfSchedule)b).OnVisibleDatesChanged());

        private ViewHeaderStyle _viewHeaderStyle;
        private MonthViewCellStyle _monthCellStyle;
        private AppointmentStyle _appointmentStyle;
        private DayViewSettings _dayViewSettings;
        private WeekViewSettings _weekViewSettings;
        private MonthViewSettings _monthViewSettings;

        /// <summary>
        /// The date the shown period is built around.
        /// </summary>
        private DateTime _shownDate = DateTime.Today;

        public event EventHandler<VisibleDatesChangedEventArgs> VisibleDatesChangedEvent;

        public event EventHandler<ViewHeaderTappedEventArgs> ViewHeaderTapped;

        public event EventHandler<MonthInlineAppointmentTappedEventArgs> MonthInlineAppointmentTapped;

        public event EventHandler<CellTappedEventArgs> CellTapped;

        public event EventHandler<CellTappedEventArgs> CellDoubleTapped;

        public ScheduleView ScheduleView
        {
            get => (ScheduleView)GetValue(ScheduleViewProperty);
            set => SetValue(ScheduleViewProperty, value);
        }

        /// <summary>
        /// Two-letter language code of the texts the schedule shows.
        /// </summary>
        public string Locale { get; set; }

        /// <summary>
        /// The first day of a week: 1 is Sunday, 2 Monday, and so on; 0 and 7 are Saturday.
        /// </summary>
        public int FirstDayOfWeek { get; set; } = 1;

        public DateTime? SelectedDate { get; set; }

        public SelectionStyle SelectionStyle { get; set; }

        public ScheduleAppointmentMapping AppointmentMapping { get; set; }

        public ViewHeaderStyle ViewHeaderStyle
        {
            get => _viewHeaderStyle;
            set => _viewHeaderStyle = Inherit(value);
        }

        public MonthViewCellStyle MonthCellStyle
        {
            get => _monthCellStyle;
            set => _monthCellStyle = Inherit(value);
        }

        public AppointmentStyle AppointmentStyle
        {
            get => _appointmentStyle;
            set => _appointmentStyle = Inherit(value);
        }

        public DayViewSettings DayViewSettings
        {
            get => _dayViewSettings;
            set => _dayViewSettings = Inherit(value);
        }

        public WeekViewSettings WeekViewSettings
        {
            get => _weekViewSettings;
            set => _weekViewSettings = Inherit(value);
        }

        public MonthViewSettings MonthViewSettings
        {
            get => _monthViewSettings;
            set => _monthViewSettings = Inherit(value);
        }

        /// <summary>
        /// Shows the period of the current view that holds <paramref name="date"/>.
        /// </summary>
        public void NavigateTo(DateTime date)
        {
            _shownDate = date.Date;
            OnVisibleDatesChanged();
        }

        /// <summary>
        /// Plays a tap on the cell at <paramref name="dateTime"/>.
        /// </summary>
        public void SendCellTapped(DateTime dateTime)
        {
            CellTapped?.Invoke(this, new CellTappedEventArgs(dateTime, FindAppointment(dateTime)));
        }

        /// <summary>
        /// Plays a double tap on the cell at <paramref name="dateTime"/>.
        /// </summary>
        public void SendCellDoubleTapped(DateTime dateTime)
        {
            CellDoubleTapped?.Invoke(this, new CellTappedEventArgs(dateTime, FindAppointment(dateTime)));
        }

        /// <summary>
        /// Plays a tap on the header of the day <paramref name="dateTime"/>.
        /// </summary>
        public void SendViewHeaderTapped(DateTime dateTime)
        {
            ViewHeaderTapped?.Invoke(this, new ViewHeaderTappedEventArgs(dateTime));
        }

        /// <summary>
        /// Plays a tap on an appointment in the month view's list of a day.
        /// </summary>
        public void SendMonthInlineAppointmentTapped(object appointment)
        {
            MonthInlineAppointmentTapped?.Invoke(this, new MonthInlineAppointmentTappedEventArgs(appointment));
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            foreach (var settings in new BindableObject[] { _viewHeaderStyle, _monthCellStyle, _appointmentStyle, _dayViewSettings, _weekViewSettings, _monthViewSettings })
            {
                Inherit(settings);
            }
        }

        private T Inherit<T>(T settings) where T : BindableObject
        {
            if (settings != null)
            {
                SetInheritedBindingContext(settings, BindingContext);
            }

            return settings;
        }

        private void OnVisibleDatesChanged()
        {
            VisibleDatesChangedEvent?.Invoke(this, new VisibleDatesChangedEventArgs(GetVisibleDates()));
        }

        /// <summary>
        /// The day view shows its day; the week view the week holding it; the month view six whole
        /// weeks from the week holding the first of the month.
        /// </summary>
        private List<DateTime> GetVisibleDates()
        {
            var firstDayOfWeek = (DayOfWeek)(((FirstDayOfWeek - 1) % 7 + 7) % 7);
            DateTime WeekStart(DateTime date) => date.AddDays(-(((int)date.DayOfWeek - (int)firstDayOfWeek + 7) % 7));

            DateTime start;
            int count;
            switch (ScheduleView)
            {
                case ScheduleView.WeekView:
                    start = WeekStart(_shownDate);
                    count = 7;
                    break;
                case ScheduleView.MonthView:
                    start = WeekStart(new DateTime(_shownDate.Year, _shownDate.Month, 1));
                    count = 42;
                    break;
                default:
                    start = _shownDate;
                    count = 1;
                    break;
            }

            var dates = new List<DateTime>(count);
            for (var i = 0; i < count; i++)
            {
                dates.Add(start.AddDays(i));
            }

            return dates;
        }

        /// <summary>
        /// The first appointment that runs at <paramref name="dateTime"/>; in the month view, the
        /// first that touches its day. Null when there is none.
        /// </summary>
        private object FindAppointment(DateTime dateTime)
        {
            var dataSource = (IEnumerable)GetValue(DataSourceProperty);
            if (dataSource == null || AppointmentMapping == null)
            {
                return null;
            }

            foreach (var appointment in dataSource)
            {
                var start = ReadDate(appointment, AppointmentMapping.StartTimeMapping);
                var end = ReadDate(appointment, AppointmentMapping.EndTimeMapping) ?? start;
                if (start == null)
                {
                    continue;
                }

                var found = ScheduleView == ScheduleView.MonthView
                    ? start < dateTime.Date.AddDays(1) && end >= dateTime.Date
                    : start <= dateTime && dateTime < end;
                if (found)
                {
                    return appointment;
                }
            }

            return null;
        }

        private static DateTime? ReadDate(object appointment, string propertyName)
        {
            if (appointment == null || propertyName == null)
            {
                return null;
            }

            return appointment.GetType().GetProperty(propertyName)?.GetValue(appointment) as DateTime?;
        }
    }

    public enum ScheduleView
    {
        DayView,
        WeekView,
        MonthView
    }

    /// <summary>
    /// Names the properties of an appointment item that hold its parts.
    /// </summary>
    public class ScheduleAppointmentMapping
    {
        public string ColorMapping { get; set; }

        public string SubjectMapping { get; set; }

        public string StartTimeMapping { get; set; }

        public string EndTimeMapping { get; set; }
    }

    public class SelectionStyle
    {
        public Color BackgroundColor { get; set; } = Color.Default;
    }

    /// <summary>
    /// Holds the resources the schedule's own texts are read from.
    /// </summary>
    public static class ScheduleResourceManager
    {
        public static ResourceManager Manager { get; set; }
    }

    public class VisibleDatesChangedEventArgs : EventArgs
    {
        public VisibleDatesChangedEventArgs(List<DateTime> visibleDates)
        {
            this.visibleDates = visibleDates;
        }

        public List<DateTime> visibleDates { get; }
    }

    public class ViewHeaderTappedEventArgs : EventArgs
    {
        public ViewHeaderTappedEventArgs(DateTime dateTime)
        {
            DateTime = dateTime;
        }

        public DateTime DateTime { get; }
    }

    public class MonthInlineAppointmentTappedEventArgs : EventArgs
    {
        public MonthInlineAppointmentTappedEventArgs(object appointment)
        {
            Appointment = appointment;
        }

        public object Appointment { get; }
    }

    public class CellTappedEventArgs : EventArgs
    {
        public CellTappedEventArgs(DateTime datetime, object appointment)
        {
            Datetime = datetime;
            Appointment = appointment;
        }

        public DateTime Datetime { get; }

        /// <summary>
        /// The appointment in the tapped cell, or null.
        /// </summary>
        public object Appointment { get; }
    }
}
