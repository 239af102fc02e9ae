/*
 * Hosts a Syncfusion schedule bound to a ScheduleElementViewModel, which is cached whenever the
 * binding context changes and then used to set locale, first weekday, iOS selection color and
 * appointment field mapping. Taps, double taps, header taps and an action sheet are turned into
 * the view model's view-mode and detail commands. Every handler reads the cached view model, so
 * they rely on a binding context having been set first. The month label follows the visible dates
 * as the user scrolls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using cyrolin.Core.ViewModels;
using cyrolin.Core.ViewModels.Elements;
using NorneDex.Native.Application;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using Syncfusion.SfSchedule.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ScheduleView = Syncfusion.SfSchedule.XForms.ScheduleView;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScheduleControl : StackLayout
    {
        /// <summary>
        /// Assigned only in OnBindingContextChanged; handlers use it without null checks.
        /// </summary>
        private ScheduleElementViewModel _castedBindingContext;
        private const string MonthLabelPattern = "MMMM yyyy";

        public ScheduleControl()
        {
            InitializeComponent();
            // A static assignment, repeated on each construction, so the schedule takes its
            // resource strings from the app's Strings resource manager.
            ScheduleResourceManager.Manager = Strings.ResourceManager;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Any other context, including null, throws, so this control can only be bound to this
            // view model type.
            _castedBindingContext = BindingContext as ScheduleElementViewModel ?? throw new InvalidCastException("BindingContext expected to be a type of ScheduleElementViewModel");

            // Runs on every context change, re-applying settings and resetting the selection and
            // month label to today.
            Init();
        }

        private void Init()
        {
            _scheduleView.Locale = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            _scheduleView.FirstDayOfWeek = GetSyncfusionDayOfWeek(CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek);
            _scheduleView.SelectedDate = DateTime.Now.Date;
            _monthLabel.Text = DateTime.Now.Date.ToString(MonthLabelPattern);
            if (Device.RuntimePlatform != Device.Android)
            {
                // SelectionBackgroundColor only has an effect on iOS
                _scheduleView.SelectionStyle = new SelectionStyle
                {
                    BackgroundColor = _castedBindingContext.ScheduleSelectionBackgroundColor.ToColor()
                };
            }

            // Property names are given via nameof so the mapping follows renames of
            // AppointmentListItemViewModel members.
            _scheduleView.AppointmentMapping = new ScheduleAppointmentMapping
            {
                ColorMapping = nameof(AppointmentListItemViewModel.CastedBackgroundColor),
                SubjectMapping = nameof(AppointmentListItemViewModel.Title),
                StartTimeMapping = nameof(AppointmentListItemViewModel.StartDate),
                EndTimeMapping = nameof(AppointmentListItemViewModel.EndDate)
            };
        }

        private void OnCellDoubleTapped(object sender, CellTappedEventArgs e)
        {
            // Only month view reacts; the mode is switched to day view before navigating to the
            // double-tapped date.
            if (_scheduleView.ScheduleView != ScheduleView.MonthView)
            {
                return;
            }

            _castedBindingContext.ChangeScheduleViewModeCommand.TryExecute(NorneDex.Shared.DAL.Configuration.ScheduleView.DayView);
            _scheduleView.NavigateTo(e.Datetime);
        }

        private void OnCellTapped(object sender, CellTappedEventArgs e)
        {
            // Month-view appointment taps go through OnMonthInlineAppointmentTapped instead; here
            // only appointments backed by a RowResultItem2 open details.
            if (_scheduleView.ScheduleView != ScheduleView.MonthView && 
                e.Appointment is AppointmentListItemViewModel appointmentListItemViewModel && 
                appointmentListItemViewModel.Row is RowResultItem2 row)
            {
                // The detail command receives the row's adapter index and column position as one
                // tuple.
                var navigationData = new Tuple<int, Position>(row.AdapterIndex, row.ColPosition);
                
                _castedBindingContext.ShowDetailCommand.TryExecute(navigationData);
            }
        }

        private void OnMonthInlineAppointmentTapped(object sender, MonthInlineAppointmentTappedEventArgs e)
        {
            if (e.Appointment is AppointmentListItemViewModel appointmentListItemViewModel && 
                appointmentListItemViewModel.Row is RowResultItem2 row)
            {
                var navigationData = new Tuple<int, Position>(row.AdapterIndex, row.ColPosition);
                
                _castedBindingContext.ShowDetailCommand.TryExecute(navigationData);
            }
        }

        private void OnViewHeaderTapped(object sender, ViewHeaderTappedEventArgs e)
        {
            if (_scheduleView.ScheduleView == ScheduleView.MonthView)
            {
                return;
            }
            
            // Toggles the mode: day view switches to week view, any other non-month view to day
            // view, then the header's date is shown.
            _castedBindingContext.ChangeScheduleViewModeCommand.TryExecute(_scheduleView.ScheduleView == ScheduleView.DayView ? NorneDex.Shared.DAL.Configuration.ScheduleView.WeekView : NorneDex.Shared.DAL.Configuration.ScheduleView.DayView);
            _scheduleView.NavigateTo(e.DateTime);
        }

        private void OnVisibleDatesChangedEvent(object sender, VisibleDatesChangedEventArgs e)
        {
            // Day view shows one date, so index 0 is used; other views use the middle date, e.g.
            // seven visible dates give index 3, so a week spanning two months is labelled by its
            // midpoint.
            var value = _scheduleView.ScheduleView == ScheduleView.DayView ? e.visibleDates[0] : e.visibleDates[e.visibleDates.Count / 2];
            _monthLabel.Text = value.Date.ToString(MonthLabelPattern);
        }

        private int GetSyncfusionDayOfWeek(DayOfWeek dayOfWeek)
        {
            // Converts .NET numbering, where Sunday is 0, to the values the schedule is given:
            // Monday yields 2, Saturday yields 0; the fallback 1 is only hit for undefined enum
            // values.
            return dayOfWeek switch
            {
                DayOfWeek.Sunday    => 1,
                DayOfWeek.Monday    => 2,
                DayOfWeek.Tuesday   => 3,
                DayOfWeek.Wednesday => 4,
                DayOfWeek.Thursday  => 5,
                DayOfWeek.Friday    => 6,
                DayOfWeek.Saturday  => 0,
                _                   => 1
            };
        }

        private void OnTapGestureRecognizerTapped(object sender, EventArgs args)
        {
            // The jump is recorded in telemetry before navigating to the current time.
            ServiceLocatorCore.TelemetryService.TrackEvent(new SchedulerJumpToToday());
            _scheduleView.NavigateTo(DateTime.Now);
        }

        private async void OnCalendarButtonClicked(object sender, EventArgs args)
        {
            var dict = new Dictionary<string, NorneDex.Shared.DAL.Configuration.ScheduleView>();
            // Localized labels become keys so the chosen label maps back to its view mode; a
            // repeated label would make Add throw.
            foreach (var (scheduleView, @string) in _castedBindingContext.LocalizeScheduleViewTuples)
                dict.Add(@string, scheduleView);

            // ReSharper disable once PossibleNullReferenceException
            var result = await Application.Current.MainPage.DisplayActionSheet(Strings.ScheduleSwitchView, Strings.Cancel, null, dict.Select(x => x.Key).ToArray());

            // A null result, as when the sheet is dismissed, and the Cancel label both leave the
            // view mode unchanged.
            if (result == default || result == Strings.Cancel)
                return;

            _castedBindingContext.ChangeScheduleViewModeCommand.TryExecute(dict[result]);
        }
    }
}
