/*
 * Turns a drilldown manager's grouped items for one key column into chart points, and keeps the
 * points, title, per-point colours and filter state in step with that manager. ReloadData builds
 * the points from Manager.GetItems, sorts them and recolours them. It runs at construction and
 * whenever a ListDrilldownCompletedMessage for the same manager arrives. Tapping a point, or
 * running the clear command, sets or clears the manager's filter on the key column, updates the
 * highlight at once and asks the manager to reload. The concrete subclasses only change the point
 * order for bars and the template used in full screen.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.ViewModels.Dashboard;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.ListDrilldown;
using NorneDex.Native.Domain.Resources;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;
using NorneDex.Shared.DAL.Configuration;
using Syncfusion.SfChart.XForms;
using cyrolin.Core.Controls;
using cyrolin.Core.Converters;
using cyrolin.Core.Resources;
using cyrolin.Core.ViewModels.Pages;
using Xamarin.Forms;

namespace cyrolin.Core.ViewModels
{
    public abstract class DashboardChartViewModel : DashboardItemViewModel
    {
        /// <summary>
        /// The palette as passed to the constructor. ColorPalette is overwritten with per-point,
        /// possibly dimmed colours, so recolouring always starts from this copy. The constructor
        /// guarantees it has at least one entry.
        /// </summary>
        private readonly ElementColor[] _colorPaletteCached;
        /// <summary>
        /// When true, the full-screen command does nothing.
        /// </summary>
        private readonly bool _isFunctionMenu;

        /// <summary>
        /// Time of the last selection that was acted on. Selections within 100 ms of it are
        /// ignored.
        /// </summary>
        private DateTime? _pointSelectedEventFiredTime;

        private ElementColor _backgroundColor;
        public ElementColor BackgroundColor
        {
            get => _backgroundColor;
            set => SetProperty(ref _backgroundColor, value);
        }

        private string _title;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        private ElementColor _titleColor;
        public ElementColor TitleColor
        {
            get => _titleColor;
            set => SetProperty(ref _titleColor, value);
        }

        private ChartDataPointExt[] _points;
        public ChartDataPointExt[] Points
        {
            get => _points;
            set => SetProperty(ref _points, value);
        }

        private ElementColor[] _colorPalette;
        public ElementColor[] ColorPalette
        {
            get => _colorPalette;
            set => SetProperty(ref _colorPalette, value);
        }

        private string _numberFormat;
        public string NumberFormat
        {
            get => _numberFormat;
            set => SetProperty(ref _numberFormat, value);
        }

        private bool _filterActive;
        public bool FilterActive
        {
            get => _filterActive;
            set => SetProperty(ref _filterActive, value);
        }

        /// <summary>
        /// Column whose values become the chart's categories and on which the chart's filter is
        /// set.
        /// </summary>
        public int KeyColumn { get; }
        /// <summary>
        /// Column whose per-item sums become the point values. When null, each point's value is the
        /// item count.
        /// </summary>
        public int? SumColumn { get; }
        public ICommand PointSelectedCommand { get; }
        public ICommand ClearFilterCommand { get; }
        public ICommand ShowFullscreenCommand { get; }

        /// <summary>
        /// The points, under the name the dashboard's chart cards bind.
        /// </summary>
        public ChartDataPointExt[] Items => Points;

        /// <summary>
        /// The point colours as the chart's colour model, under the name the dashboard's chart
        /// cards bind.
        /// </summary>
        public ChartColorModel ColorModel =>
            (ChartColorModel)new ChartColorPaletteConverter().Convert(ColorPalette, typeof(ChartColorModel), null, CultureInfo.CurrentCulture);

        /// <summary>
        /// Opens the chart in full screen, under the name the dashboard's chart cards bind.
        /// </summary>
        public ICommand OpenCommand => ShowFullscreenCommand;

        protected DashboardChartViewModel(ListDrilldownManager manager, int keyColumn, int? sumColumn, ChartDataPointExt[] points, ElementColor[] colorPalette, string numberFormat, ElementTheme theme, bool isFunctionMenu)
            : base(manager)
        {
            if (colorPalette == null) throw new ArgumentNullException(nameof(colorPalette));
            if (colorPalette.Length < 1) throw new ArgumentOutOfRangeException(nameof(colorPalette), "Color palette is empty.");

            // Registered before the properties below are first set, so the initial assignments
            // also raise change notifications for Items and ColorModel.
            PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Points))
                {
                    OnPropertyChanged(nameof(Items));
                }
                else if (e.PropertyName == nameof(ColorPalette))
                {
                    OnPropertyChanged(nameof(ColorModel));
                }
            };

            // ReloadData at the end of the constructor reads all of these, so they must be set
            // before it runs.
            _colorPaletteCached = colorPalette;
            KeyColumn = keyColumn;
            SumColumn = sumColumn;
            // The passed points are shown only until the ReloadData call below replaces them with
            // points built from the manager.
            Points = points;
            ColorPalette = colorPalette;
            NumberFormat = numberFormat;
            _isFunctionMenu = isFunctionMenu;

            // Any theme other than Light or Dark leaves TitleColor at its default.
            switch (theme)
            {
                case ElementTheme.Light:
                    TitleColor = ElementColor.Black;
                    break;
                case ElementTheme.Dark:
                    TitleColor = ElementColor.White;
                    break;
            }

            PointSelectedCommand = new AsyncCommand<ChartDataPointExt>(OnPointSelectedAsync);
            // Clearing goes through the same path as a tap with no point, so it is subject to the
            // same 100 ms debounce.
            ClearFilterCommand = new AsyncCommand(() => OnPointSelectedAsync(null));
            ShowFullscreenCommand = new AsyncCommand(OnShowFullscreenAsync);

            // Messages from other managers are ignored, so only charts that share this chart's
            // manager rebuild.
            ServiceLocatorCore.MessagingManager.Subscribe<ListDrilldownCompletedMessage>(
                this, m =>
                {
                    if (m.Manager == Manager)
                    {
                        ReloadData();
                    }
                });

            ReloadData();
        }

        private void ReloadData()
        {
            var keyHeaderText = Manager.Adapter.GetHeaderText(KeyColumn);

            // With a sum column, the title combines both column headers through a resource format
            // string. Otherwise it is just the key column's header.
            if (SumColumn != null)
            {
                var sumHeaderText = Manager.Adapter.GetHeaderText(SumColumn.Value);
                Title = string.Format(Strings.DynamicDashboardSumCaptionXByY, sumHeaderText, keyHeaderText);
            }
            else
            {
                Title = keyHeaderText;
            }

            var rawItems = Manager.GetItems(KeyColumn);

            // Only the first 30 items with a non-empty caption, in the order the manager returns
            // them, become points. The values of the rest are summed into one extra point, so 35
            // such items give 30 points plus one holding the sum of the last 5.
            const int maxPointsCount = 30;
            var points = new List<ChartDataPointExt>();
            double? otherSumValue = null;

            foreach (var item in rawItems)
            {
                var originalX = item.Value;
                var xValue = FormatValueCaption(item.DisplayText);

                // Items whose caption is null or empty are dropped entirely and count toward
                // neither the 30 points nor the remainder.
                if (!string.IsNullOrEmpty(xValue))
                {
                    double sumValue;
                    if (SumColumn.HasValue)
                    {
                        // An item with no entry for the sum column contributes 0.
                        if (!item.Sums.TryGetValue(SumColumn.Value, out sumValue))
                        {
                            sumValue = 0;
                        }
                    }
                    else
                    {
                        sumValue = item.Count;
                    }

                    if (points.Count < maxPointsCount)
                    {
                        // The original value is kept as XValueOrig so the filter can be set and
                        // matched on it. The shortened caption is only for display.
                        points.Add(new ChartDataPointExt(originalX as IComparable, xValue, sumValue));
                    }
                    else
                    {
                        otherSumValue = (otherSumValue ?? 0) + sumValue;
                    }
                }
            }

            // Sorting happens after the cap, so it reorders the kept points but does not decide
            // which items are kept.
            points = SortPoints(points);
            if (otherSumValue != null)
            {
                // Added after sorting, so the remainder point sits at the end. It has a null
                // original value.
                points.Add(new ChartDataPointExt(null, Strings.DynamicDashboardOtherCaption, otherSumValue.Value));
            }
            // Bar charts get the list reversed, which also moves the remainder point to the front.
            if (this is DashboardBarChartViewModel)
            {
                points.Reverse();
            }
            Points = points.ToArray();

            // Both of these read the new Points array, so they run after it is assigned.
            UpdateStateAndBackgroundColor();
            UpdateColorPalette();
        }

        private List<ChartDataPointExt> SortPoints(List<ChartDataPointExt> points)
        {
            // With a sum column, the manager's sort type and order for that sum column apply.
            // Otherwise those for the key column apply.
            var columnSortType = SumColumn != null
                ? Manager.SumSortingTypes[SumColumn.Value]
                : Manager.DrilldownSortingTypes[KeyColumn];
            var sortOrder = SumColumn != null
                ? Manager.SumSortingOrders[SumColumn.Value]
                : Manager.DrilldownSortingOrders[KeyColumn];

            return points.OrderBy(ChartDataPointExt.DefaultOrderRule(columnSortType), sortOrder).ToList();
        }

        private string FormatValueCaption(string caption)
        {
            // Captions over 30 characters are cut to 30 and given an ellipsis, so a 40-character
            // caption becomes 33 characters.
            if (caption != null && caption.Length > 30)
            {
                caption = caption.Substring(0, 30) + "...";
            }
            return caption;
        }

        private void UpdateStateAndBackgroundColor()
        {
            // Any non-null filter on the key column counts as active, whether or not a shown point
            // matches it.
            FilterActive = Manager.GetFilter(KeyColumn) != null;
            if (FilterActive)
            {
                BackgroundColor = ElementColor.FromHex("#20808080");
            }
            else
            {
                BackgroundColor = ElementColor.Transparent;
            }
        }

        private void UpdateColorPalette()
        {
            // A value of -1 means no point is highlighted. This is also the result when the filter
            // value matches no point, such as one folded into the remainder.
            var selectedIndex = -1;
            var filterValue = Manager.GetFilter(KeyColumn);
            if (filterValue != null)
            {
                selectedIndex = Points?.IndexOf(x => ObjectComparer.Default.Equals(x.XValueOrig, filterValue)) ?? -1;
            }

            var colorPaletteNew = new ElementColor[Points?.Length ?? 0];
            // With a match, every other point gets a fixed dimmed colour and only the selected
            // point keeps its palette colour. Otherwise palette colours repeat by index, so 3
            // colours over 5 points give colours 0, 1, 2, 0, 1.
            for (var i = 0; i < colorPaletteNew.Length; i++)
            {
                if (selectedIndex >= 0 && selectedIndex != i)
                {
                    colorPaletteNew[i] = ElementColor.FromHex("#40A0A0A0");
                }
                else
                {
                    colorPaletteNew[i] = _colorPaletteCached[i % _colorPaletteCached.Length];
                }
            }

            ColorPalette = colorPaletteNew;
        }

        private Task OnPointSelectedAsync(ChartDataPointExt point)
        {
            // Selections arriving less than 100 ms after the last accepted one are ignored and do
            // not update the timestamp.
            if (_pointSelectedEventFiredTime != null &&
                DateTime.Now.Subtract(_pointSelectedEventFiredTime.Value) < TimeSpan.FromMilliseconds(100))
            {
                return Task.CompletedTask;
            }
            _pointSelectedEventFiredTime = DateTime.Now;

            // Tapping the point that is already the filter toggles it off by treating it as no
            // point.
            if (point != null &&
                ObjectComparer.Default.Equals(Manager.GetFilter(KeyColumn), point.XValueOrig))
            {
                point = null;
            }

            if (point != null)
            {
                Manager.SetFilter(KeyColumn, point.XValueOrig);
            }
            else
            {
                Manager.ClearFilter(KeyColumn);
            }

            // The highlight and background update at once from the new filter, before the
            // manager's reload completes.
            UpdateStateAndBackgroundColor();
            UpdateColorPalette();
            return Manager.ReloadAsync();
        }

        private Task OnShowFullscreenAsync()
        {
            try
            {
                // In the function menu the chart does not open full screen, and no telemetry is
                // recorded.
                if (_isFunctionMenu)
                {
                    return Task.CompletedTask;
                }

                ServiceLocatorCore.TelemetryService.TrackEvent(new DashboardChartShowFullscreen());

                var resources = new DashboardChartResources();
                ElementTemplate selector;

                // The template is chosen by the concrete type. Any other subclass opens nothing.
                switch (this)
                {
                    case DashboardBarChartViewModel _:
                        selector = (ElementTemplate)resources["DashboardBarChartTemplate"];
                        break;
                    case DashboardColumnChartViewModel _:
                        selector = (ElementTemplate)resources["DashboardColumnChartTemplate"];
                        break;
                    case DashboardDonutChartViewModel _:
                        selector = (ElementTemplate)resources["DashboardDonutChartTemplate"];
                        break;
                    default:
                        return Task.CompletedTask;
                }

                var view = (View)selector.CreateContent();
                // The full-screen view binds to this same view model, so it shows the same points,
                // colours and filter state.
                view.BindingContext = this;

                // The template's root may be the chart itself or may contain it.
                var chart = view as SfChart ?? view.FindChild<SfChart>();
                foreach (var chartSeries in chart!.Series)
                {
                    // Point selection is turned off in the full-screen copy, so tapping there does
                    // not change the filter.
                    chartSeries.EnableDataPointSelection = false;
                }

                var viewModel = new ChartPageLegacyViewModel(Title, view, chart);

                ServiceLocator.NavigationService.ContentPush(viewModel);
            }
            catch (Exception ex)
            {
                // Any failure while building or pushing the page is recorded as a telemetry event
                // and not rethrown. The method returns a completed task in every case.
                ServiceLocatorCore.TelemetryService.TrackEvent("error-dashboard-showfullscreen", ex);
            }
            return Task.CompletedTask;
        }
    }
}
