/*
 * Builds and fills a Syncfusion chart from a ChartElementViewModel each time the binding context
 * becomes one. Setup styles the primary axis from the view model's axis type, adds a numerical
 * secondary axis, sets up the legend, creates one series per value range and then loads the data
 * points. When the view model's number format resolves to a native format, that format drives axis
 * labels, tooltips and data markers directly. Otherwise label-created handlers pass the text
 * through the view model's FormatCellText methods. Later changes to Keys reload the data, and a
 * selected data point is passed back to the view model.
 */
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Charts;
using NorneDex.Native.Application.Constants;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Shared.DAL.Flexcel.Excel;
using NorneDex.Shared.Util.Helpers;
using NorneDex.Shared.Util.Telemetry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using cyrolin.Core.Controls.Editors.Container;
using cyrolin.Core.Helpers;
using cyrolin.Core.ViewModels.Elements;

using Xamarin.Forms;
using Syncfusion.SfChart.XForms;
using IComparable = System.IComparable;

namespace cyrolin.Core.Controls.Elements
{
    public partial class ChartElement : ElementShadowContainer
    {
        /// <summary>
        /// Null means no native format, so labels are formatted by the handlers instead; it is set
        /// in OnBindingContextChanged before CreateSeries reads it, so that order must hold.
        /// </summary>
        private string _yValueDataPointFormat;

        #region ChartDataPointValueFormated

        /// <summary>
        /// A data point that keeps the text paired with the value by the view model next to the
        /// plotted numbers; RefreshResults passes the same number as both values.
        /// </summary>
        class ChartDataPointValueFormated : ChartDataPoint
        {
            public string DisplayText { get; set; }

            public ChartDataPointValueFormated(IComparable xValue, double value1, double value2, string displayText) : base(xValue, value1, value2)
                => DisplayText = displayText;
        }

        #endregion

        /// <summary>
        /// Exposes the chart named in XAML to callers outside this control.
        /// </summary>
        public SfChart SfChart => Chart;

        public ChartElement()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext is ChartElementViewModel viewModel)
            {
                Chart.PrimaryAxis = ChartHelper.CreateChartAxis(viewModel.PrimaryAxisType);
                ChartHelper.StyleAxisColors(Chart.PrimaryAxis, viewModel.AxisColor.ToColor(), viewModel.TitleTextColor.ToColor());
                Chart.PrimaryAxis.EdgeLabelsDrawingMode = EdgeLabelsDrawingMode.Shift;
                // Chart types that swap axes let crowded category labels wrap onto extra rows;
                // other types hide labels that overlap.
                Chart.PrimaryAxis.LabelsIntersectAction = ChartHelper.ShouldSwitchXAndYAxis(viewModel.ChartType) ? AxisLabelsIntersectAction.MultipleRows : AxisLabelsIntersectAction.Hide;
                Chart.PrimaryAxis.Title.Text = viewModel.XAxisTitle;

                // Only non-category axes have their labels rewritten through
                // FormatCellTextForXAxis; category labels keep the key text as given.
                if (viewModel.PrimaryAxisType != ChartAxisType.Category)
                {
                    Chart.PrimaryAxis.LabelCreated += PrimaryAxis_LabelCreated;
                }

                Chart.SecondaryAxis = new NumericalAxis();

                ChartHelper.StyleAxisColors(Chart.SecondaryAxis, viewModel.AxisColor.ToColor(), viewModel.TitleTextColor.ToColor());

                _yValueDataPointFormat = Converters.NativeNumberFormatConverter.GetNativeNumberFormat(viewModel.NumberFormat);
                // Without a native format, labels go through SecondaryAxis_LabelCreated and
                // tooltips use the XAML template set in CreateSeries; with one, a tooltip behavior
                // applies the same format with white text.
                if (_yValueDataPointFormat == null)
                {
                    Chart.SecondaryAxis.LabelCreated += SecondaryAxis_LabelCreated;
                }
                else
                {
                    Chart.SecondaryAxis.LabelStyle.LabelFormat = _yValueDataPointFormat;
                    Chart.ChartBehaviors.Add(new ChartTooltipBehavior { LabelFormat = _yValueDataPointFormat, TextColor = global::Xamarin.Forms.Color.White});
                }

                Chart.SecondaryAxis.Title.Text = viewModel.YAxisTitle;

                // When the chart type swaps axes, the primary axis takes the vertical rotation
                // setting and the secondary axis the horizontal one, so each setting follows the
                // visual orientation.
                Chart.PrimaryAxis.LabelRotationAngle = ChartHelper.ShouldSwitchXAndYAxis(viewModel.ChartType) ? viewModel.VerticalAxisLabelRotation : viewModel.HorizontalAxisLabelRotation;
                Chart.SecondaryAxis.LabelRotationAngle = ChartHelper.ShouldSwitchXAndYAxis(viewModel.ChartType) ? viewModel.HorizontalAxisLabelRotation : viewModel.VerticalAxisLabelRotation;

                if (viewModel.ShowLegend)
                {
                    Chart.Legend = new ChartLegend { DockPosition = LegendPlacement.Bottom };
                    // A null legend text color keeps the legend's default color.
                    Chart.Legend.LabelStyle.TextColor = viewModel.LegendTextColor?.ToColor() ?? Chart.Legend.LabelStyle.TextColor;
                }

                CreateSeries(viewModel);

                RefreshResults(viewModel);

                viewModel.PropertyChanged += OnPropertyChanged;
            }
        }

        /// <summary>
        /// The selected index counts positions in the series' ItemsSource, which RefreshResults
        /// builds after skipping hidden or keyless rows, so it maps to the shown point and not to
        /// the raw data row.
        /// </summary>
        private void ChartOnSelectionChanged(object sender, ChartSelectionEventArgs e)
        {
            if (BindingContext is ChartElementViewModel viewModel)
            {
                if (e.SelectedSeries != null && e.SelectedDataPointIndex >= 0)
                {
                    if (e.SelectedSeries.ItemsSource is IEnumerable<ChartDataPoint> dataPoints)
                    {
                        var dataPoint = dataPoints.ElementAt(e.SelectedDataPointIndex);

                        viewModel.SelectionChanged(dataPoint.XValue, dataPoint.YValue);
                    }
                }
            }
        }

        /// <summary>
        /// Only a change to Keys reloads the data; other property changes leave axes and series as
        /// they were built.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BindingContext is ChartElementViewModel viewModel)
            {
                if (e.PropertyName == nameof(ChartElementViewModel.Keys))
                {
                    RefreshResults(viewModel);
                }
            }
        }

        /// <summary>
        /// Rebuilds every series from scratch, one per value range. Series i uses SeriesTypes[i]
        /// when that list is long enough and the chart-wide ChartType otherwise.
        /// </summary>
        private void CreateSeries(ChartElementViewModel viewModel)
        {
            Chart.Series.Clear();

            for (var i = 0; i < viewModel.ValueRanges.Count; i++)
            {
                var chartSeries = ChartHelper.CreateSeries(viewModel.SeriesTypes?.Count > i ? viewModel.SeriesTypes[i] : viewModel.ChartType);

                if (_yValueDataPointFormat == null)
                {
                    // The template is used only when no native format exists; otherwise the
                    // tooltip behavior added during setup does the formatting.
                    chartSeries.TooltipTemplate = Resources["tooltipTemplate"] as DataTemplate;
                }

                chartSeries.EnableDataPointSelection = true;
                chartSeries.SelectedDataPointColor = viewModel.SelectionColor.ToColor();

                // Missing titles fall back to a numbered label counted from one, so the third
                // range gets the number 3.
                chartSeries.Label = viewModel.SeriesTitles?.ElementAtOrDefault(i) ?? string.Format(Strings.SeriesX, (i + 1).ToString());

                if (viewModel.ShowDataMarker)
                {
                    chartSeries.DataMarker = new ChartDataMarker();
                    chartSeries.DataMarker.LabelStyle.BorderColor = global::Xamarin.Forms.Color.FromHex("#808080");
                    chartSeries.DataMarker.LabelStyle.BorderThickness = new Thickness(1.1);
                    if (_yValueDataPointFormat == null)
                    {
                        chartSeries.DataMarkerLabelCreated += Series_DataMarkerLabelCreated;
                    }
                    else
                    {
                        chartSeries.DataMarker.LabelStyle.LabelFormat = _yValueDataPointFormat;
                    }
                }

                chartSeries.EnableTooltip = true;

                var colorPalette = viewModel.ColorPalette;

                // Bubble colors get half alpha, so overlapping bubbles stay visible.
                if (chartSeries is BubbleSeries)
                {
                    colorPalette = colorPalette.Select(x => x.MultiplyAlpha(0.5)).ToArray();
                }

                // Accumulation series color each point from the whole palette; other series take
                // one color, cycled by series index. With three colors, the fourth series (i = 3)
                // reuses the first color.
                if (chartSeries is AccumulationSeries)
                {
                    chartSeries.ColorModel = new ChartColorModel
                    {
                        Palette = ChartColorPalette.Custom,
                        CustomBrushes = colorPalette.Select(x => x.ToColor()).ToArray()
                    };
                }
                else
                {
                    chartSeries.Color = colorPalette[i % colorPalette.Length].ToColor();
                }

                Chart.Series.Add(chartSeries);
            }
        }

        /// <summary>
        /// Reformats data marker text through the view model's Y-axis formatting; it is attached
        /// only when there is no native format.
        /// </summary>
        private void Series_DataMarkerLabelCreated(object sender, ChartDataMarkerLabelCreatedEventArgs e)
        {
            if (BindingContext is ChartElementViewModel viewModel)
            {
                e.DataMarkerLabel.Label = viewModel.FormatCellTextForYAxis(e.DataMarkerLabel.Label);
            }
        }

        /// <summary>
        /// Replaces each primary-axis label with the view model's X-axis formatting of the same
        /// text.
        /// </summary>
        private void PrimaryAxis_LabelCreated(object sender, ChartAxisLabelEventArgs e)
        {
            if (BindingContext is ChartElementViewModel viewModel)
            {

                e.LabelContent = viewModel.FormatCellTextForXAxis(e.LabelContent);
            }
        }

        /// <summary>
        /// Replaces each secondary-axis label with the view model's Y-axis formatting.
        /// </summary>
        private void SecondaryAxis_LabelCreated(object sender, ChartAxisLabelEventArgs e)
        {
            if (BindingContext is ChartElementViewModel viewModel)
            {
                e.LabelContent = viewModel.FormatCellTextForYAxis(e.LabelContent);
            }
        }

        /// <summary>
        /// Reloads every series from the view model. Each row j of range i is keyed by Keys[j], and
        /// null values plot as NaN. Any exception is logged and not rethrown, so series filled
        /// before the failure keep their new items.
        /// </summary>
        private void RefreshResults(ChartElementViewModel viewModel)
        {
            try
            {
                // Clearing first stops N/A annotations from building up over repeated refreshes.
                Chart.ChartAnnotations.Clear();

                for (var i = 0; i < viewModel.ValueRanges.Count; i++)
                {
                    var data = viewModel.GetValues(i);

                    var items = new List<ChartDataPointValueFormated>();

                    for (var j = 0; j < data.Count; j++)
                    {
                        // With two keys and three rows, row j = 2 has no key: a category axis
                        // labels it "3", and any other axis type skips the row.
                        var key = viewModel.Keys?.ElementAtOrDefault(j);

                        if (key == null)
                        {
                            if (viewModel.PrimaryAxisType != ChartAxisType.Category)
                            {
                                continue;
                            }

                            key = (j + 1).ToString();
                        }

                        // Whether a row is hidden depends on its key and on the raw nullable
                        // value, before the null becomes NaN.
                        if (ChartHelper.ShouldHideChartColumn(key, data[j].Item1)) continue;

                        // NaN leaves a gap in the plot instead of drawing a zero.
                        double value = data[j].Item1 ?? double.NaN;

                        items.Add(new ChartDataPointValueFormated(key, value, value, data[j].Item2));

                        // Show 'N/A' on undefined values
                        if (double.IsNaN(value) && viewModel.ShowLabelForUndefinedValues)
                        {
                            // A zero-width line draws only the text, at the point's plotted position,
                            // aligned to the end of the range.
                            var verticalLineAnnotation = new VerticalLineAnnotation
                            {
                                Text = "N/A",
                                X1 = items.Count - 1,
                                StrokeWidth = 0,
                                LabelStyle =
                                {
                                    VerticalTextAlignment = ChartAnnotationAlignment.End, HorizontalTextAlignment = ChartAnnotationAlignment.Center
                                }
                            };

                            Chart.ChartAnnotations.Add(verticalLineAnnotation);
                        }
                    }

                    // If there are fewer series than value ranges, the extra data is built but
                    // never assigned.
                    var series = Chart.Series.ElementAtOrDefault(i);
                    if (series != null)
                    {
                        series.ItemsSource = items;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged under a fixed label so chart failures can be told apart in telemetry.
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "FormChartElement RefreshResults", ex);
            }
        }
    }
}
