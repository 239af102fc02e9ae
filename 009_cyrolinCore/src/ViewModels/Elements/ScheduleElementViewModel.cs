/*
 * Turns the rows of a spreadsheet-backed list into calendar appointments and supplies every
 * setting a schedule view needs to draw them. The constructor reads each display setting from the
 * config. Missing colors come from a dark or light theme, and missing sizes and modes come from
 * ConfigDefaults. It also builds the list of view modes, the mode-switch command and the time
 * formats. ReloadTableDataAsync loads content on its first call only, then loads and filters rows,
 * reads the start, end and category cells of each row, and publishes the result as
 * AppointmentList. The function menu adds a submenu that switches the view mode through the same
 * command, and a filter change reruns the reload.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration.ConfigDefaults.List.ScheduleElement;
using NorneDex.Native.Application.Themes;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Lists;

namespace cyrolin.Core.ViewModels.Elements
{
    /// <summary>
    /// List view model whose displayed records are appointments, built from rows of the underlying
    /// list rather than shown as a plain table.
    /// </summary>
    public class ScheduleElementViewModel : ListViewModel<ScheduleElementConfig, ElementDefaults>
    {
        /// <summary>
        /// Set only after LoadContentInternal finishes, so if that call throws, the next reload
        /// tries it again.
        /// </summary>
        bool _contentLoaded;
        ScheduleView _scheduleViewMode;
        IList<AppointmentListItemViewModel> _appointmentList;

        /// <summary>
        /// SetProperty raises change notification. The private setter means outside code changes
        /// the mode only through ChangeScheduleViewModeCommand.
        /// </summary>
        public ScheduleView ScheduleViewMode
        {
            get => _scheduleViewMode;
            private set => SetProperty(ref _scheduleViewMode, value);
        }

        public IList<AppointmentListItemViewModel> AppointmentList
        {
            get => _appointmentList;
            private set => SetProperty(ref _appointmentList, value);
        }

        /// <summary>
        /// Column numbers here are 1-based and are reduced by one before ListAdapter.GetCell. If
        /// this or ScheduleEndDateColumn is null, no row can have both dates, so AppointmentList
        /// ends up empty.
        /// </summary>
        public int? ScheduleStartDateColumn { get; }

        public int? ScheduleEndDateColumn { get; }

        public int? ScheduleCategoryColumn { get; }

        /// <summary>
        /// Never empty once the constructor finishes. A null or empty configured palette is
        /// replaced by four fixed colors.
        /// </summary>
        public IList<ElementColor> ScheduleCategoryColorPalette { get; }

        public string ScheduleTheme { get; }

        public double ScheduleTimeSlotInterval { get; }

        public double ScheduleTimeSlotHeight { get; }

        public double ScheduleViewHeaderHeight { get; }

        public ElementColor ScheduleHeaderBackgroundColor { get; }

        public ElementColor ScheduleHeaderTextColor { get; }

        public double ScheduleHeaderFontSize { get; }

        public ElementColor ScheduleViewHeaderBackgroundColor { get; }

        public ElementColor ScheduleViewHeaderDateTextColor { get; }

        public ElementColor ScheduleViewHeaderDayTextColor { get; }

        public ElementColor ScheduleViewHeaderCurrentDateTextColor { get; }

        public ElementColor ScheduleViewHeaderCurrentDayTextColor { get; }

        public double ScheduleViewHeaderDateFontSize { get; }

        public double ScheduleViewHeaderDayFontSize { get; }

        public ElementColor ScheduleSelectionBackgroundColor { get; }

        public ElementColor ScheduleMonthCellBackgroundColor { get; }

        public ElementColor ScheduleMonthCellTextColor { get; }

        public double ScheduleMonthCellFontSize { get; }

        public ElementColor ScheduleAppointmentTextColor { get; }

        public ElementColor ScheduleAppointmentBorderColor { get; }

        public ElementColor ScheduleAppointmentSelectionTextColor { get; }

        public ElementColor ScheduleAppointmentSelectionBorderColor { get; }

        public double ScheduleAppointmentFontSize { get; }

        public double ScheduleWorkStartHour { get; }

        public double ScheduleWorkEndHour { get; }

        public ElementColor ScheduleTimeSlotBackgroundColor { get; }

        public ElementColor ScheduleTimeSlotBorderColor { get; }

        public ElementColor ScheduleTimeSlotNonWorkingHoursBackgroundColor { get; }

        public ElementColor ScheduleTimeSlotNonWorkingHoursBorderColor { get; }

        public ElementColor ScheduleTimeLabelTextColor { get; }

        public double ScheduleTimeLabelFontSize { get; }

        public ElementColor ScheduleSelectionTextColor { get; }

        public ElementColor ScheduleMonthCellTodayMarkerColor { get; }

        public ElementColor ScheduleAgendaViewBackgroundColor { get; }

        public ElementColor ScheduleAgendaViewTitleTextColor { get; }

        public ElementColor ScheduleAgendaViewTimeTextColor { get; }

        public ElementColor ScheduleAgendaViewDateTextColor { get; }

        public double ScheduleAgendaViewTitleFontSize { get; }

        public double ScheduleAgendaViewTimeFontSize { get; }

        public double ScheduleAgendaViewDateFontSize { get; }

        /// <summary>
        /// The sequence is lazy, so each enumeration (each time the switch-view submenu opens)
        /// calls the localization lookup again. It holds only the modes LocalizeScheduleViewText
        /// maps.
        /// </summary>
        public IEnumerable<Tuple<ScheduleView, string>> LocalizeScheduleViewTuples { get; }

        public ICommand ChangeScheduleViewModeCommand { get; set; }

        public string NativeShortTimeFormat { get; }

        public string NativeTimeSlotTimeFormat { get; }

        public ScheduleElementViewModel(
            CoreElementContext<ScheduleElementConfig, ElementDefaults> elementContext,
            IXlsManager xls,
            ScheduleElementConfig config)
            : base(elementContext, xls, config)
        {
            // Only the exact, case-sensitive config value "dark" selects the dark theme. Any other
            // value, null included, gives the light theme. This reads the raw config value, not
            // the ScheduleTheme property, which falls back to ConfigDefaults.
            var theme = config.ScheduleTheme == "dark"
                ? (ScheduleTheme)new DarkScheduleTheme()
                : new LightScheduleTheme();

            BackgroundColor = config.BackgroundColor ?? theme.BackgroundColor;
            // Null palette entries become Blue. A null palette becomes an empty list, which the
            // next check replaces.
            ScheduleCategoryColorPalette = config.ScheduleCategoryColorPalette?.Select(x => x ?? ElementColor.Blue).ToList() ?? new List<ElementColor>();
            if (!ScheduleCategoryColorPalette.Any())
            {
                ScheduleCategoryColorPalette = new[] { ElementColor.FromHex("#EDAD52"), ElementColor.FromHex("#3CC795"), ElementColor.FromHex("#EC7063"), ElementColor.FromHex("#21BADA") };
            }

            ScheduleStartDateColumn = config.ScheduleStartDateColumn;
            ScheduleEndDateColumn = config.ScheduleEndDateColumn;
            ScheduleCategoryColumn = config.ScheduleCategoryColumn;
            // Each setting follows one rule: take the config value if present. Colors fall back to
            // the chosen theme, and other values fall back to ConfigDefaults.
            ScheduleTheme = config.ScheduleTheme ?? ConfigDefaults.ScheduleTheme;
            ScheduleTimeSlotInterval = config.ScheduleTimeSlotInterval ?? ConfigDefaults.ScheduleTimeSlotInterval;
            ScheduleTimeSlotHeight = config.ScheduleTimeSlotHeight ?? ConfigDefaults.ScheduleTimeSlotHeight;
            ScheduleViewHeaderHeight = config.ScheduleViewHeaderHeight ?? ConfigDefaults.ScheduleViewHeaderHeight;
            ScheduleViewMode = config.ScheduleViewMode ?? ConfigDefaults.ScheduleViewMode;
            ScheduleHeaderBackgroundColor = config.ScheduleHeaderBackgroundColor ?? theme.HeaderBackgroundColor;
            ScheduleHeaderTextColor = config.ScheduleHeaderTextColor ?? theme.HeaderTextColor;
            ScheduleHeaderFontSize = config.ScheduleHeaderFontSize ?? ConfigDefaults.ScheduleHeaderFontSize;
            ScheduleViewHeaderBackgroundColor = config.ScheduleViewHeaderBackgroundColor ?? theme.ViewHeaderBackgroundColor;
            ScheduleViewHeaderDateTextColor = config.ScheduleViewHeaderDateTextColor ?? theme.ViewHeaderDateTextColor;
            ScheduleViewHeaderDayTextColor = config.ScheduleViewHeaderDayTextColor ?? theme.ViewHeaderDayTextColor;
            ScheduleViewHeaderCurrentDateTextColor = config.ScheduleViewHeaderCurrentDateTextColor ?? theme.ViewHeaderCurrentDateTextColor;
            ScheduleViewHeaderCurrentDayTextColor = config.ScheduleViewHeaderCurrentDayTextColor ?? theme.ViewHeaderCurrentDayTextColor;
            ScheduleViewHeaderDateFontSize = config.ScheduleViewHeaderDateFontSize ?? ConfigDefaults.ScheduleViewHeaderDateFontSize;
            ScheduleViewHeaderDayFontSize = config.ScheduleViewHeaderDayFontSize ?? ConfigDefaults.ScheduleViewHeaderDayFontSize;
            ScheduleSelectionBackgroundColor = config.ScheduleSelectionBackgroundColor ?? theme.SelectionBackgroundColor;
            ScheduleMonthCellBackgroundColor = config.ScheduleMonthCellBackgroundColor ?? theme.MonthCellBackgroundColor;
            ScheduleMonthCellTextColor = config.ScheduleMonthCellTextColor ?? theme.MonthCellTextColor;
            ScheduleMonthCellFontSize = config.ScheduleMonthCellFontSize ?? ConfigDefaults.ScheduleMonthCellFontSize;
            ScheduleAppointmentTextColor = config.ScheduleAppointmentTextColor ?? theme.AppointmentTextColor;
            ScheduleAppointmentBorderColor = config.ScheduleAppointmentBorderColor ?? theme.AppointmentBorderColor;
            ScheduleAppointmentSelectionTextColor = config.ScheduleAppointmentSelectionTextColor ?? theme.AppointmentSelectionTextColor;
            ScheduleAppointmentSelectionBorderColor = config.ScheduleAppointmentSelectionBorderColor ?? theme.AppointmentSelectionBorderColor;
            ScheduleAppointmentFontSize = config.ScheduleAppointmentFontSize ?? ConfigDefaults.ScheduleAppointmentFontSize;
            ScheduleWorkStartHour = config.ScheduleWorkStartHour ?? ConfigDefaults.ScheduleWorkStartHour;
            ScheduleWorkEndHour = config.ScheduleWorkEndHour ?? ConfigDefaults.ScheduleWorkEndHour;
            ScheduleTimeSlotBackgroundColor = config.ScheduleTimeSlotBackgroundColor ?? theme.TimeSlotBackgroundColor;
            ScheduleTimeSlotBorderColor = config.ScheduleTimeSlotBorderColor ?? theme.TimeSlotBorderColor;
            ScheduleTimeSlotNonWorkingHoursBackgroundColor = config.ScheduleTimeSlotNonWorkingHoursBackgroundColor ?? theme.TimeSlotNonWorkingHoursBackgroundColor;
            ScheduleTimeSlotNonWorkingHoursBorderColor = config.ScheduleTimeSlotNonWorkingHoursBorderColor ?? theme.TimeSlotNonWorkingHoursBorderColor;
            ScheduleTimeLabelTextColor = config.ScheduleTimeLabelTextColor ?? theme.TimeLabelTextColor;
            ScheduleTimeLabelFontSize = config.ScheduleTimeLabelFontSize ?? ConfigDefaults.ScheduleTimeLabelFontSize;
            ScheduleSelectionTextColor = config.ScheduleSelectionTextColor ?? theme.SelectionTextColor;
            ScheduleMonthCellTodayMarkerColor = config.ScheduleMonthCellTodayMarkerColor ?? theme.MonthCellTodayMarkerColor;
            ScheduleAgendaViewBackgroundColor = config.ScheduleAgendaViewBackgroundColor ?? theme.AgendaViewBackgroundColor;
            ScheduleAgendaViewTitleTextColor = config.ScheduleAgendaViewTitleTextColor ?? theme.AgendaViewTitleTextColor;
            ScheduleAgendaViewTimeTextColor = config.ScheduleAgendaViewTimeTextColor ?? theme.AgendaViewTimeTextColor;
            ScheduleAgendaViewDateTextColor = config.ScheduleAgendaViewDateTextColor ?? theme.AgendaViewDateTextColor;
            ScheduleAgendaViewTitleFontSize = config.ScheduleAgendaViewTitleFontSize ?? ConfigDefaults.ScheduleAgendaViewTitleFontSize;
            ScheduleAgendaViewTimeFontSize = config.ScheduleAgendaViewTimeFontSize ?? ConfigDefaults.ScheduleAgendaViewTimeFontSize;
            ScheduleAgendaViewDateFontSize = config.ScheduleAgendaViewDateFontSize ?? ConfigDefaults.ScheduleAgendaViewDateFontSize;

            LocalizeScheduleViewTuples = GetLocalizeScheduleViewTuples();

            // Changing the mode is synchronous. The completed task only satisfies the async
            // command signature.
            ChangeScheduleViewModeCommand = new AsyncCommand<ScheduleView>(mode =>
            {
                ScheduleViewMode = mode;
                return Task.CompletedTask;
            });

            // Example: a culture short time pattern of "h:mm tt" gives NativeShortTimeFormat "h:mm
            // a", and because it contains a lowercase "h", the slot format becomes "hh a". A
            // pattern of "HH:mm" stays "HH:mm", and the slot format is "HH". The check is
            // case-sensitive, so "HH" alone does not count as a 12-hour clock.
            var shortTime = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            NativeShortTimeFormat = ToNativeTimeFormat(shortTime);
            NativeTimeSlotTimeFormat = ToNativeTimeFormat(shortTime.Contains("h") ? "hh tt" : "HH");
        }

        /// <summary>
        /// Rebuilds AppointmentList from scratch on every call. Category colors are assigned afresh
        /// each time, so they depend on the order of the current rows.
        /// </summary>
        public override async Task ReloadTableDataAsync(bool reloadDrilldown, CancellationToken cancellationToken = default)
        {
            if (!_contentLoaded)
            {
                await LoadContentInternal();
                _contentLoaded = true;
            }

            // FilterRow is applied after loading, so rows the filter rejects never reach the
            // appointment step.
            var rows = (await LoadTableData(reloadDrilldown, cancellationToken))
               .Where(FilterRow)
               .ToList();

            // Used only when no category column is configured. When one is, the lookup below
            // always replaces this color with a palette color.
            const string defaultColor = "#09679B";
            var colorsByCategory = new Dictionary<string, ElementColor>(StringComparer.OrdinalIgnoreCase);
            // The first non-attachment list column gives each appointment its title. If there is
            // no such column, titles are empty strings.
            var categoryColumn = ListColumns
               .Where(x => x.Type != ColumnType.Attachment)
               .ElementAtOrDefault(0);

            var appointments = new List<AppointmentListItemViewModel>();
            foreach (RowResultItem2 row in rows)
            {
                DateTime? startDateTime = null;
                DateTime? endDateTime = null;
                var color = ElementColor.FromHex(defaultColor);
                var title = categoryColumn != null ? row.DisplayTexts[categoryColumn.Id] : null;

                if (ScheduleStartDateColumn.HasValue)
                {
                    // The cell value must convert to a number before it becomes a DateTime. Text
                    // or empty cells leave the date null, and the row is then skipped.
                    var cell = ListAdapter.GetCell(row.AdapterIndex, ScheduleStartDateColumn.Value - 1);
                    double? value = Workbook.TryConvertToDouble(Workbook.GetCellValue(cell));
                    if (value.HasValue)
                    {
                        startDateTime = Workbook.ConvertToDateTime(value.Value);
                    }
                }

                if (ScheduleEndDateColumn.HasValue)
                {
                    // Read the same way as the start date. The end date is not compared with the
                    // start, so an end before the start still produces an appointment.
                    var cell = ListAdapter.GetCell(row.AdapterIndex, ScheduleEndDateColumn.Value - 1);
                    double? value = Workbook.TryConvertToDouble(Workbook.GetCellValue(cell));
                    if (value.HasValue)
                    {
                        endDateTime = Workbook.ConvertToDateTime(value.Value);
                    }
                }

                if (ScheduleCategoryColumn.HasValue)
                {
                    var cell = ListAdapter.GetCell(row.AdapterIndex, ScheduleCategoryColumn.Value - 1);
                    var categoryText = Workbook.GetCellText(cell);
                    // Colors go out in order of each category's first appearance, wrapping around
                    // the palette. Matching ignores case. Example with four colors and categories
                    // A, B, a, C, D, E: A gets color 0, B gets 1, "a" reuses A's color, C gets 2,
                    // D gets 3, and E gets 4 % 4 = 0, the same as A.
                    if (!colorsByCategory.TryGetValue(categoryText, out color))
                    {
                        color = ScheduleCategoryColorPalette[colorsByCategory.Count % ScheduleCategoryColorPalette.Count];
                        colorsByCategory[categoryText] = color;
                    }
                }

                // Rows missing either date are dropped silently. DisplayedRecordsCount then counts
                // only the rows that were kept.
                if (startDateTime.HasValue && endDateTime.HasValue)
                {
                    appointments.Add(new AppointmentListItemViewModel(row, title ?? "", color, startDateTime.Value, endDateTime.Value));
                }
            }

            // The whole list is replaced rather than changed in place, so a single change
            // notification reaches the view.
            AppointmentList = appointments;
        }

        public override Task PrepareFunctionMenuAsync(DefaultFunctionPageViewModel page)
        {
            // The submenu is built inside the callback, so the selected-mode glyph reflects the
            // mode at the moment the submenu opens, not when the menu was prepared.
            page.Items.Add(new SubMenuFunctionActionViewModel(Strings.ScheduleSwitchView, "\ue692", ElementColor.FromHex("#8DC146"), () =>
            {
                var subPage = new DefaultFunctionPageViewModel { Title = Strings.ScheduleSwitchView };

                foreach ((ScheduleView mode, var text) in LocalizeScheduleViewTuples)
                {
                    // The current mode gets a different glyph from the others, marking it as
                    // selected.
                    subPage.Items.Add(new DefaultFunctionActionViewModel(text, ScheduleViewMode == mode ? "\ue619" : "\ue61a", ElementColor.FromHex("#8DC146"), () =>
                    {
                        // Goes through the command rather than the setter, so the mode changes by
                        // the same path as other callers of the command.
                        ChangeScheduleViewModeCommand.TryExecute(mode);
                    }));
                }

                return subPage;
            }));

            // The base class adds its own items after the switch-view entry, so that entry comes
            // first in the menu.
            return base.PrepareFunctionMenuAsync(page);
        }

        /// <summary>
        /// Counts appointments, not loaded rows. Before the first reload the list is null and the
        /// count is 0.
        /// </summary>
        protected override int DisplayedRecordsCount()
        {
            return AppointmentList?.Count ?? 0;
        }

        /// <summary>
        /// A filter change triggers a full reload with reloadDrilldown false, which rebuilds the
        /// appointments and their category colors.
        /// </summary>
        protected override Task UpdateFiltersOverrideAsync()
        {
            return ReloadTableDataAsync(false);
        }

        /// <summary>
        /// Keeps only the enum values that have localized text, in enum declaration order.
        /// </summary>
        static IEnumerable<Tuple<ScheduleView, string>> GetLocalizeScheduleViewTuples()
        {
            return Enum.GetValues(typeof(ScheduleView))
               .Cast<ScheduleView>()
               .Where(mode => LocalizeScheduleViewText(mode) != null)
               .Select(mode => new Tuple<ScheduleView, string>(mode, LocalizeScheduleViewText(mode)));
        }

        /// <summary>
        /// Only day, week and month views have text. Every other ScheduleView value returns null
        /// and so never appears in the menu.
        /// </summary>
        static string LocalizeScheduleViewText(ScheduleView viewMode)
        {
            return viewMode switch
            {
                ScheduleView.DayView => Strings.ScheduleViewModeDay,
                ScheduleView.WeekView => Strings.ScheduleViewModeWeek,
                ScheduleView.MonthView => Strings.ScheduleViewModeMonth,
                _ => null
            };
        }

        /// <summary>
        /// Replaces only the "tt" token with "a". Every other pattern character passes through
        /// unchanged.
        /// </summary>
        private string ToNativeTimeFormat(string pattern)
        {
            if (pattern is null)
            {
                return null;
            }

            pattern = pattern.Replace("tt", "a");
            return pattern;
        }
    }
}
