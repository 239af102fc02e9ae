/*
 * Builds the state a chart view needs from an element's config and a semicolon-separated cell
 * address. The constructor fills each setting from the config or its defaults. It then splits the
 * address into one optional category range and one or more value ranges, and loads the category
 * keys. The view reads values per series through GetValues and formats axis labels through the two
 * Format methods. On selection it writes the chosen X and Y into configured cells, starts opening
 * a target app without waiting, and applies a list filter. OpenChartCommand pushes a new
 * full-screen copy built from the same context and address.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration.ConfigDefaults.ChartElement;
using ChartElement = NorneDex.Native.Application.Configuration.ConfigDefaults.ChartElement;
using NorneDex.Native.Application.Messages;
using static NorneDex.Native.Application.ServiceLocator;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Charts;
using NorneDex.Shared.DAL.Configuration.XmlModel.Actions;
using NorneDex.Shared.DAL.Spreadsheets;
using cyrolin.Core.Helpers;
using cyrolin.Core.ViewModels.Pages;

namespace cyrolin.Core.ViewModels.Elements
{
    public sealed class ChartElementViewModel : ElementWithCaptionViewModel<ChartElementConfig, ChartElement.ElementDefaults>
    {
        /// <summary>
        /// Backing field for Keys, the category values read from KeyRange by ChartHelper.LoadKeys;
        /// the setter raises change notification so a reload in RefreshResults updates the view.
        /// </summary>
        private List<IComparable> _keys;

        public List<IComparable> Keys
        {
            get => _keys;
            private set => SetProperty(ref _keys, value);
        }

        /// <summary>
        /// Kept as given so OpenChart can build an identical instance from the same address.
        /// </summary>
        public string Address { get; }

        /// <summary>
        /// Null when the chart has no category labels; then every range is a value series.
        /// </summary>
        public XlsRange? KeyRange { get; set; }

        public ChartOrientation? Orientation { get; }

        /// <summary>
        /// Both this and OrientationVertical are false when Orientation is not configured.
        /// </summary>
        public bool OrientationHorizontal { get; }

        public bool OrientationVertical { get; }

        public List<XlsRange> ValueRanges { get; set; }

        public ChartSeriesType ChartType { get; }

        public ChartAxisType PrimaryAxisType { get; }

        public List<ChartSeriesType> SeriesTypes { get; }

        public List<string> SeriesTitles { get; }

        public string NumberFormat { get; }

        public string XAxisTitle { get; }

        public string YAxisTitle { get; }

        public bool ShowDataMarker { get; }

        public bool ShowLegend { get; }

        public ElementColor[] ColorPalette { get; }

        public ElementColor AxisColor { get; }

        public ElementColor? LegendTextColor { get; }

        public ElementColor SelectionColor { get; }

        public ElementColor TitleTextColor { get; }

        public bool ShouldAddZoomBehavior { get; }

        public int HorizontalAxisLabelRotation { get; }

        public int VerticalAxisLabelRotation { get; }

        public bool ShowLabelForUndefinedValues { get; }

        public bool PresentFullScreen { get; set; }

        public ICommand OpenChartCommand { get; }

        public ChartElementViewModel(
            CoreElementContext<ChartElementConfig, ChartElement.ElementDefaults> context,
            IXlsManager xls,
            string address,
            string caption) : base(context, xls, caption)
        {
            Address = address;
            ChartType = Config.ChartType ?? ConfigDefaults.ChartType;
            SeriesTypes = Config.SeriesTypes;
            PrimaryAxisType = Config.PrimaryAxisType ?? ConfigDefaults.PrimaryAxisType;
            NumberFormat = Config.NumberFormat;
            SeriesTitles = Config.SeriesTitles;
            XAxisTitle = Config.XAxisTitle ?? ConfigDefaults.XAxisTitle;
            YAxisTitle = Config.YAxisTitle ?? ConfigDefaults.YAxisTitle;
            AxisColor = Config.AxisColor ?? ConfigDefaults.AxisColor;
            // Markers and legend default to on only for these line-like types, unless the config
            // sets them; a ColumnSeries with neither set gets no markers and no legend.
            var shouldShowDefaultValuesForLineLike = ChartType == ChartSeriesType.LineSeries ||
                                                     ChartType == ChartSeriesType.SplineSeries ||
                                                     ChartType == ChartSeriesType.StepLineSeries ||
                                                     ChartType == ChartSeriesType.DataMarkerAreaSeries;
            ShowDataMarker = Config.ShowDataMarker ?? shouldShowDefaultValuesForLineLike;
            ShowLegend = Config.ShowLegend ?? shouldShowDefaultValuesForLineLike;
            ColorPalette = Config.ColorPalette ?? ConfigDefaults.ColorPalette;
            // A null or empty palette falls back to the four single series colors, each from the
            // config or its default.
            if (ColorPalette == null || ColorPalette.Length == 0)
            {
                ColorPalette = new[]
                {
                    Config.SeriesColor ?? ConfigDefaults.SeriesColor,
                    Config.Series2Color ?? ConfigDefaults.Series2Color,
                    Config.Series3Color ?? ConfigDefaults.Series3Color,
                    Config.Series4Color ?? ConfigDefaults.Series4Color
                };
            }
            Orientation = Config.Orientation;
            OrientationHorizontal = Config.Orientation == ChartOrientation.Horizontal;
            OrientationVertical = Config.Orientation == ChartOrientation.Vertical;
            SelectionColor = Config.SelectionColor ?? ConfigDefaults.SelectionColor;
            TitleTextColor = Config.TitleTextColor ?? ConfigDefaults.TitleTextColor;
            HorizontalAxisLabelRotation = Config.HorizontalAxisLabelRotation ?? ConfigDefaults.HorizontalAxisLabelRotation;
            VerticalAxisLabelRotation = Config.VerticalAxisLabelRotation ?? ConfigDefaults.VerticalAxisLabelRotation;
            LegendTextColor = Config.LegendTextColor;
            ShouldAddZoomBehavior = Config.ShouldAddZoomBehavior ?? ConfigDefaults.ShouldAddZoomBehavior;
            ShowLabelForUndefinedValues = Config.ShowLabelForUndefinedValues ?? ConfigDefaults.ShowLabelForUndefinedValues;

            // Each semicolon-separated piece is parsed on its own, so "A1:A5;B1:B5" gives two
            // ranges in that order.
            ValueRanges = address.Split(';').Select(x => XlsManager.ParseRange(x)).ToList();
            // Slicing also runs whenever an orientation is set, whatever the range count; only the
            // horizontal flag is passed, so vertical and unset orientations slice the same way.
            if (ValueRanges.Count == 1 || OrientationHorizontal || OrientationVertical)
            {
                // There is only one range specified - we cannot distinguish between
                // a) only values specified
                // b) or values and category specified.
                // Resolve this ambiguity by using chart propery to distinguish between a and b.
                ValueRanges = ChartHelper.SliceRangesAccordingToChartOrientation(OrientationHorizontal, ValueRanges);
            }
            // With two or more ranges the first becomes the category range unless
            // DoesNotContainCategoryLabels is true; for example, two ranges give one key range and
            // one value series. A single range stays all values.
            if (ValueRanges.Count > 1 && !(Config.DoesNotContainCategoryLabels ?? false))
            {
                KeyRange = ValueRanges[0];
                ValueRanges = ValueRanges.Skip(1).ToList();
            }
            else
            {
                KeyRange = null;
            }

            // For chart types where ChartHelper reports switched axes, the titles are swapped so
            // each stays on the axis it describes.
            if (ChartHelper.ShouldSwitchXAndYAxis(ChartType))
            {
                var tmp = YAxisTitle;
                YAxisTitle = XAxisTitle;
                XAxisTitle = tmp;
            }

            Keys = ChartHelper.LoadKeys(PrimaryAxisType, KeyRange, XlsManager);

            // Live font changes are followed only where the platform supports them; the initial
            // UpdateFontSize below runs in all cases.
            if (ServiceLocatorCore.DisplayMetricsService.SupportsFontSizeScaleChanges)
            {
                ServiceLocatorCore.MessagingManager.Subscribe<FontSizeScaleChangedMessage>(this, m => { UpdateFontSize(); });
            }
            UpdateFontSize();

            OpenChartCommand = new AsyncCommand(OpenChart);
        }

        /// <summary>
        /// Pairs each cell of one value series with its number (null when the cell value does not
        /// convert) and its displayed text. seriesIndex counts only the value ranges left after the
        /// category range is removed, so 0 is the first series.
        /// </summary>
        public List<(double? Y, string ItemCaption)> GetValues(int seriesIndex)
        {
            return ValueRanges[seriesIndex]
                .Enumerate()
                .Select(cell => (Workbook.TryConvertToDouble(XlsManager.GetCellValueResolved(cell)),
                                 Workbook.GetCellText(ExcelCoordinates.FromCell(cell).ToDalCell(Workbook))))
                .ToList();
        }

        public override void LoadDynamicProperties()
        {
            base.LoadDynamicProperties();
            RefreshResults();
        }

        /// <summary>
        /// Writes the X value to SelectedKeyCell, or to SelectedCategoryCell if that is unset, and
        /// the Y value to SelectedValueCell. The app opening is not awaited, so the list filter
        /// runs right away.
        /// </summary>
        public void SelectionChanged(IComparable itemXValue, IComparable itemYValue)
        {
            IWorkbook workbook = XlsManager.Workbook;
            var x = Config.SelectedKeyCell ?? Config.SelectedCategoryCell;
            if (x != null)
            {
                ChartHelper.SetValueForCell(workbook, x, itemXValue);
            }

            var y = Config.SelectedValueCell;
            if (y != null)
            {
                ChartHelper.SetValueForCell(workbook, y, itemYValue);
            }

            OpenAppIfPossible(itemXValue).FireAndForgetSafeAsync();

            FilterListIfPossible(itemXValue);
        }

        public string FormatCellTextForXAxis(string value)
        {
            // Uses the number format of the first category cell; it expects KeyRange to be set.
            XlsCell? firstCell = KeyRange?.Enumerate().First();
            SheetCell sheetCell = ExcelCoordinates.FromCell(firstCell!.Value).ToDalCell(Workbook);
            return Workbook.FormatCellText(sheetCell, value);
        }

        public string FormatCellTextForYAxis(string value)
        {
            // Formats with the first cell of the first value series. Text that does not parse as a
            // number under the current culture is returned unchanged; "12.5" would be formatted as
            // a double.
            var firstCell = ValueRanges[0].Enumerate().First();
            SheetCell sheetCell = ExcelCoordinates.FromCell(firstCell).ToDalCell(Workbook);
            if (!double.TryParse(value, out var doubleValue))
            {
                return value;
            }
            return Workbook.FormatCellText(sheetCell, doubleValue);
        }

        protected override void UpdateFontSize()
        {
            base.UpdateFontSize();
            // The caption keeps its own font size, so it is refreshed along with the element.
            Caption!.UpdateFontSize();
        }

        private Task OpenChart()
        {
            // Builds a new instance from the same context, address and caption text instead of
            // reusing this one, and marks it full screen before pushing the chart page.
            var chartModel = new ChartElementViewModel(Context, XlsManager, Address, Caption!.Text)
            {
                PresentFullScreen = true
            };
            NavigationService.ContentPush(new ChartPageViewModel(chartModel));
            ServiceLocatorCore.TelemetryService.TrackEvent(new ChartFullscreen());
            return Task.CompletedTask;
        }

        private void RefreshResults()
        {
            Keys = ChartHelper.LoadKeys(PrimaryAxisType, KeyRange, XlsManager);
        }

        private void FilterListIfPossible(IComparable xValue)
        {
            if (Config.Action is FilterListAction filterListAction)
            {
                // Sets the filter value on the config's action object as an invariant-culture
                // string, then hands that action to the page.
                filterListAction.Value = Convert.ToString(xValue, CultureInfo.InvariantCulture);
                Context.PageViewModel.ProcessAction(filterListAction, "ChartElement");
            }
        }

        private async Task OpenAppIfPossible(IComparable xValue)
        {
            // Runs only when a target app is configured. Failures are logged as errors and not
            // rethrown, because the caller does not await this task.
            if (Config.TargetAppId != null)
            {
                try
                {
                    await ServiceLocatorCore.InstallationService.OpenAppAsync(Config.TargetAppId, new AppParameters(xValue));
                }
                catch (Exception e)
                {
                    ServiceLocatorCore.TelemetryService.Log(NorneDex.Native.Domain.Telemetry.TelemetryLevel.Error, null, e);
                }
            }
        }
    }
}
