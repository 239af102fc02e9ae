/*
 * Static helpers that build chart pieces from chart-type and axis-type enums and read spreadsheet
 * data for them. CreateSeries and CreateChartAxis map the enums to chart control objects, and
 * LoadKeys reads axis keys from a cell range through the spreadsheet manager.
 * SliceRangesAccordingToChartOrientation splits value ranges into one-row or one-column ranges.
 * The remaining methods style axes, build a two-row grid and a title label, and write a single
 * cell value; no state is shared between calls.
 */
using NorneDex.Native.Domain;
using NorneDex.Shared.DAL.Configuration.Model.Charts;
using NorneDex.Shared.DAL.Spreadsheets;
using System;
using System.Collections.Generic;
using System.Linq;
using NorneDex.Native.Domain.Xls;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;

namespace cyrolin.Core.Helpers
{
    public static class ChartHelper
    {
        public static void StyleAxisColors(ChartAxis axis, Color axisColor, Color textColor)
        {
            if (axis == null)
            {
                throw new ArgumentNullException(nameof(axis));
            }

            // The axis line, tick marks and tick labels all take axisColor, and only the title
            // uses textColor. Each style is a new object, replacing any previous one.
            axis.AxisLineStyle = new ChartLineStyle { StrokeColor = axisColor };
            axis.MajorTickStyle = new ChartAxisTickStyle { StrokeColor = axisColor };
            axis.LabelStyle = new ChartAxisLabelStyle { TextColor = axisColor };
            axis.Title = new ChartAxisTitle { TextColor = textColor };
        }

        public static bool ShouldSwitchXAndYAxis(ChartSeriesType currentChartType)
        {
            // True only for the two horizontal bar types; every other value yields false.
            return currentChartType == ChartSeriesType.HorizontalBars
                   || currentChartType == ChartSeriesType.StackedHorizontalBars;
        }

        public static bool ShouldHideChartColumn(IComparable key, double? value)
        {
            // Hides only a point whose key is an empty string and whose value is missing or zero.
            // A null key is not a string, so it is never hidden, and an empty key with value 5 is
            // kept.
            if (key is string keyStr && string.IsNullOrEmpty(keyStr))
            {
                if (!value.HasValue || value.Value == 0)
                {
                    return true;
                }
            }

            return false;
        }

        public static ChartSeries CreateSeries(ChartSeriesType currentChartType)
        {
            // Circular types get line connectors with labels placed outside, and bar and column
            // types put markers at the top. Any type not listed returns null, so callers must
            // check the result.
            switch (currentChartType)
            {
                case ChartSeriesType.Pie:
                    return new PieSeries
                    {
                        ConnectorLineType = ConnectorLineType.Line,
                        DataMarkerPosition = CircularSeriesDataMarkerPosition.OutsideExtended
                    };
                case ChartSeriesType.Doughnut:
                    return new DoughnutSeries
                    {
                        ConnectorLineType = ConnectorLineType.Line,
                        DataMarkerPosition = CircularSeriesDataMarkerPosition.OutsideExtended
                    };
                case ChartSeriesType.VerticalBars:
                    return new ColumnSeries {DataMarkerPosition = DataMarkerPosition.Top};
                case ChartSeriesType.StackedVerticalBars:
                    return new StackingColumnSeries {DataMarkerPosition = DataMarkerPosition.Top};
                case ChartSeriesType.HorizontalBars:
                    return new BarSeries {DataMarkerPosition = DataMarkerPosition.Top};
                case ChartSeriesType.StackedHorizontalBars:
                    return new StackingBarSeries {DataMarkerPosition = DataMarkerPosition.Top};
                case ChartSeriesType.Line:
                    return new LineSeries();
                case ChartSeriesType.Area:
                    return new AreaSeries();
                case ChartSeriesType.StackedArea:
                    return new StackingAreaSeries();
                case ChartSeriesType.Spline:
                    return new SplineSeries();
                case ChartSeriesType.SplineArea:
                    return new SplineAreaSeries();
                case ChartSeriesType.Scatter:
                    return new ScatterSeries
                    {
                        ScatterWidth = 15,
                        ScatterHeight = 15
                    };
                case ChartSeriesType.Bubble:
                    return new BubbleSeries();
                case ChartSeriesType.Candle:
                    return new CandleSeries();
                case ChartSeriesType.Polar:
                    return new PolarSeries();
                case ChartSeriesType.Funnel:
                    return new FunnelSeries();
                case ChartSeriesType.Pyramid:
                    return new PyramidSeries();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Splits each range into one range per row when horizontal, or per column when vertical,
        /// keeping the sheet. Example: a range at column 2, row 5, width 3, height 2 gives,
        /// horizontally, two width-3 height-1 ranges at rows 5 and 6. Vertically it gives three
        /// width-1 height-2 ranges at columns 2, 3 and 4. Output keeps the input order, and an
        /// empty list gives an empty list.
        /// </summary>
        public static List<XlsRange> SliceRangesAccordingToChartOrientation(bool chartOrientationHorizontal,
            List<XlsRange> valueRanges)
        {
            if (valueRanges == null)
            {
                throw new ArgumentNullException(nameof(valueRanges));
            }

            var slices = new List<XlsRange>();

            foreach (var valueRange in valueRanges)
            {
                if (chartOrientationHorizontal)
                {
                    for (var i = 0; i < valueRange.Height; i++)
                    {
                        slices.Add(
                            new XlsRange(
                                new XlsCell(valueRange.Location.Sheet, valueRange.Location.Column,
                                    (valueRange.Location.Row + i)), valueRange.Width, 1));
                    }
                }
                else
                {
                    for (var i = 0; i < valueRange.Width; i++)
                    {
                        slices.Add(
                            new XlsRange(
                                new XlsCell(valueRange.Location.Sheet, (valueRange.Location.Column + i),
                                    valueRange.Location.Row), 1, valueRange.Height));
                    }
                }
            }

            return slices;
        }

        public static void SetValueForCell(IWorkbook workbook, string cellKey, object value)
        {
            if (workbook == null)
            {
                throw new ArgumentNullException(nameof(workbook));
            }

            if (cellKey == null)
            {
                throw new ArgumentNullException(nameof(cellKey));
            }

            // The key format is whatever the workbook's ParseCell accepts.
            var cell = workbook.ParseCell(cellKey);
            workbook.SetCellValue(cell, value);
        }

        /// <summary>
        /// Returns null rather than an empty list when keyRange is null, since every branch uses ?.
        /// on it. Each key is cast to IComparable so all three axis types share one list type.
        /// </summary>
        public static List<IComparable> LoadKeys(ChartAxisType axisType, XlsRange? keyRange, IXlsManager xlsLink)
        {
            if (xlsLink == null)
            {
                throw new ArgumentNullException(nameof(xlsLink));
            }

            switch (axisType)
            {
                case ChartAxisType.Category:
                    // Category keys are the cells' text.
                    return keyRange?.Enumerate().Select(cell => (IComparable) xlsLink.GetCellText(cell)).ToList();
                case ChartAxisType.Numeric:
                    // Numeric keys are the resolved cell values converted by the workbook.
                    return keyRange?.Enumerate()
                        .Select(cell => (IComparable) xlsLink.Workbook.TryConvertToDouble(xlsLink.GetCellValueResolved(cell)))
                        .ToList();
                case ChartAxisType.DateTime:
                {
                    // The resolved value must be a double. Any other value reaches
                    // ConvertToDateTime as null through the as cast.
                    return keyRange?.Enumerate()
                        .Select(cell => (IComparable) xlsLink.ConvertToDateTime(xlsLink.GetCellValueResolved(cell) as double?))
                        .ToList();
                }
                default:
                    // Unknown axis types throw here, unlike CreateSeries, which returns null.
                    throw new Exception($"Invalid axis type: {axisType}");
            }
        }

        public static Grid CreateGridContainer()
        {
            // The star row takes all remaining height and the auto row fits its content, so
            // whatever sits in row 1 keeps its natural height below row 0. Zero spacing leaves no
            // gap between them.
            var gridContainer = new Grid
            {
                RowSpacing = 0
            };
            gridContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            gridContainer.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            return gridContainer;
        }

        public static Label CreateDefaultLabel(string title, Color textColor)
        {
            // Centered 16-point text with a 10-unit top margin.
            return new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = 16,
                Margin = new Thickness(0, 10, 0, 0),
                Text = title,
                TextColor = textColor
            };
        }

        public static ChartAxis CreateChartAxis(ChartAxisType axisType)
        {
            switch (axisType)
            {
                case ChartAxisType.Category:
                    // Category labels sit between tick marks rather than on them.
                    return new CategoryAxis
                    {
                        LabelPlacement = LabelPlacement.BetweenTicks,
                    };
                case ChartAxisType.Numeric:
                    return new NumericalAxis();
                case ChartAxisType.DateTime:
                    return new DateTimeAxis();
                default:
                    throw new Exception($"Invalid axis type: {axisType}");
            }
        }
    }
}
