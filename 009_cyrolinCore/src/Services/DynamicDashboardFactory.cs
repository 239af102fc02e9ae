/*
 * Builds the dashboard view models for a list. The column configuration names which columns are
 * grouped (drilldown) and which are summed, and one background pass over the visible rows turns
 * them into count tiles, sum tiles, headers, charts and, on some platforms, a country map.
 * CreateDynamicDashboard and CreateDynamicDashboardViewModel differ in how they choose the theme
 * and background, and both hand the unawaited task from CreateDynamicDashboardItems to a
 * DashboardViewModel. That method reads its settings from Definitions, aggregates cell values
 * through the list adapter and workbook, and leaves point building, chart type, caption shortening
 * and number formats to the private helpers below.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Application.Services;
using NorneDex.Native.Application.ViewModels.Dashboard;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.ListDrilldown;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Configuration.XmlModel;
using NorneDex.Shared.DAL.Spreadsheets;
using NorneDex.Shared.DAL.Spreadsheets.Lists;
using NorneDex.Shared.DTO;
using cyrolin.Core.Controls;
using cyrolin.Core.ViewModels;
using Xamarin.Forms;

namespace cyrolin.Core.Services
{
    public class DynamicDashboardFactory : IDynamicDashboardFactory
    {
        /// <summary>
        /// Function-menu variant: it always uses the light theme and a fixed background colour, and
        /// it passes true as isFunctionMenu to every chart built. The items task is passed on
        /// without awaiting it, so the view model receives the task while the aggregation may still
        /// be running.
        /// </summary>
        public FunctionPageViewModel CreateDynamicDashboard(
            IReadOnlyCollection<AppColumn> columnConfig,
            Definitions definitions,
            IListAdapter2 listAdapter,
            ListDrilldownManager drilldownManager,
            IWorkbook workbook,
            AppPublic app,
            IEnumerable<ColumnInformation> gridColumns)
        {
            if (columnConfig == null)
            {
                throw new ArgumentNullException(nameof(columnConfig));
            }

            if (definitions == null)
            {
                throw new ArgumentNullException(nameof(definitions));
            }

            if (listAdapter == null)
            {
                throw new ArgumentNullException(nameof(listAdapter));
            }

            if (drilldownManager == null)
            {
                throw new ArgumentNullException(nameof(drilldownManager));
            }

            if (workbook == null)
            {
                throw new ArgumentNullException(nameof(workbook));
            }

            if (app == null)
            {
                throw new ArgumentNullException(nameof(app));
            }

            if (gridColumns == null)
            {
                throw new ArgumentNullException(nameof(gridColumns));
            }

            var theme = ElementTheme.Light;
            return new DashboardFunctionPageViewModel(
                new DashboardViewModel(
                    drilldownManager,
                    ElementColor.FromHex("#00FFFFFF"),
                    theme,
                    CreateDynamicDashboardItems(columnConfig, definitions,
                        listAdapter, drilldownManager, workbook, app, gridColumns, theme, true)));
        }

        /// <summary>
        /// Standalone variant. The theme comes from the dashboardtheme definition and falls back to
        /// Dark when that definition yields no value. The background colour follows the theme
        /// unless dashboardbackgroundcolor yields a colour, in which case that colour is used.
        /// </summary>
        public DashboardViewModel CreateDynamicDashboardViewModel(
            IReadOnlyCollection<AppColumn> columnConfig,
            Definitions definitions,
            IListAdapter2 listAdapter,
            ListDrilldownManager drilldownManager,
            IWorkbook workbook,
            AppPublic app,
            IEnumerable<ColumnInformation> gridColumns)
        {
            if (columnConfig == null)
            {
                throw new ArgumentNullException(nameof(columnConfig));
            }

            if (definitions == null)
            {
                throw new ArgumentNullException(nameof(definitions));
            }

            if (listAdapter == null)
            {
                throw new ArgumentNullException(nameof(listAdapter));
            }

            if (drilldownManager == null)
            {
                throw new ArgumentNullException(nameof(drilldownManager));
            }

            if (workbook == null)
            {
                throw new ArgumentNullException(nameof(workbook));
            }

            if (app == null)
            {
                throw new ArgumentNullException(nameof(app));
            }

            var theme = definitions["dashboardtheme"].ToEnum<ElementTheme>() ?? ElementTheme.Dark;
            var color = ElementColor.Transparent;
            // Only Light and Dark have a default colour; any other theme value keeps Transparent
            // unless the definition below overrides it.
            switch (theme)
            {
                case ElementTheme.Light:
                    color = ElementColor.FromHex("#F5F6F4");
                    break;
                case ElementTheme.Dark:
                    color = ElementColor.FromHex("#2B3541");
                    break;
            }
            color = definitions["dashboardbackgroundcolor"].ToColor() ?? color;
            var result = CreateDynamicDashboardItems(columnConfig, definitions,
                listAdapter, drilldownManager, workbook, app, gridColumns, theme, false);
            return new DashboardViewModel(drilldownManager, color, theme, result);
        }

        /// <summary>
        /// Returns, in this order, the record count text, the last-updated text, the count tiles,
        /// the sum tiles, and the list of headers, charts and maps. Because the method is async,
        /// the argument exceptions below fault the returned task instead of being thrown to the
        /// caller. They sit outside the try, so they are not turned into an empty result.
        /// </summary>
        private static async Task<Tuple<string, string, DashboardTileViewModel[], DashboardTileViewModel[], DashboardItemViewModel[]>>
            CreateDynamicDashboardItems(
                IReadOnlyCollection<AppColumn> columnConfig,
                Definitions definitions,
                IListAdapter2 listAdapter,
                ListDrilldownManager drilldownManager,
                IWorkbook workbook,
                AppPublic app,
                IEnumerable<ColumnInformation> gridColumns,
                ElementTheme theme, bool isFunctionMenu)
        {
            if (columnConfig == null)
            {
                throw new ArgumentNullException(nameof(columnConfig));
            }

            if (definitions == null)
            {
                throw new ArgumentNullException(nameof(definitions));
            }

            if (listAdapter == null)
            {
                throw new ArgumentNullException(nameof(listAdapter));
            }

            if (drilldownManager == null)
            {
                throw new ArgumentNullException(nameof(drilldownManager));
            }

            if (workbook == null)
            {
                throw new ArgumentNullException(nameof(workbook));
            }

            if (app == null)
            {
                throw new ArgumentNullException(nameof(app));
            }

            try
            {
                // Index is a one-based string, so "3" becomes column 2, and columns are ordered by
                // their drilldown or sum position. A non-numeric Index throws here and ends in the
                // catch block with an empty result.
                var drilldownColumns = (from x in columnConfig where x.DrilldownPosition != null orderby x.DrilldownPosition.Value select int.Parse(x.Index) - 1).ToList();
                var sumColumns = (from x in columnConfig where x.SumPosition != null orderby x.SumPosition.Value select int.Parse(x.Index) - 1).ToList();
                // Entries that do not yield a colour become blue. Only a missing or empty list
                // falls back to the theme palette below, and a theme other than Light or Dark
                // throws, which the catch turns into an empty dashboard.
                var colorPalette = definitions["dashboardcolorpalette"].ToList(x => x.ToColor() ?? ElementColor.Blue)?.ToArray();
                if (colorPalette == null || colorPalette.Length == 0)
                {
                    switch (theme)
                    {
                        case ElementTheme.Light:
                            colorPalette = new[]
                            {
                                ElementColor.FromHex("#EB8370"), ElementColor.FromHex("#395D7E"), ElementColor.FromHex("#5CBCC2"), ElementColor.FromHex("#D3D6D1"), ElementColor.FromHex("#F8DF4F"), ElementColor.FromHex("#FF5C58"), ElementColor.FromHex("#303845")
                            };
                            break;
                        case ElementTheme.Dark:
                            colorPalette = new[]
                            {
                                ElementColor.FromHex("#EDAD52"), ElementColor.FromHex("#3CC795"), ElementColor.FromHex("#EC7063"), ElementColor.FromHex("#21BADA")
                            };
                            break;
                        default:
                            throw new Exception($"Invalid theme: {theme}");
                    }
                }

                // Each display switch is on unless its definition yields false.
                var showCountTiles = definitions["dashboardcounttiles"].ToBool() ?? true;
                var showSumTiles = definitions["dashboardsumtiles"].ToBool() ?? true;
                var showCountCharts = definitions["dashboardcountcharts"].ToBool() ?? true;
                var showSumCharts = definitions["dashboardsumcharts"].ToBool() ?? true;

                // iterate over all rows once and throw data into aggregate dictionaries
                var recordCount = 0;
                var tiles = new List<DashboardTileViewModel>();
                var sumTiles = new List<DashboardTileViewModel>();
                var items = new List<DashboardItemViewModel>();
                // The aggregation runs on a thread-pool thread. The lists declared above are
                // filled inside this lambda and are read only after the await completes.
                await Task.Run(() =>
                {
                    // fill tile and data source data, must not iterate IList2 more than once!
                    var rowIndices = listAdapter.EnumerateVisibleRows().ToList();
                    if (drilldownColumns != null)
                    {
                        if (showCountCharts)
                        {
                            items.Add(new DashboardHeaderViewModel(drilldownManager, Strings.DynamicDashboardCountCaption, theme));
                        }
                        foreach (var colIndex in drilldownColumns)
                        {
                            var countRecrods = 0;
                            // Maps each distinct cell value to the caption of its first occurrence
                            // and the number of rows that hold it. For cells A, B, A and a cell
                            // with no value, this gives A→2 and B→1, with countRecrods at 3.
                            var values = new Dictionary<object, (string caption, double sum)>();
                            foreach (var rowIndex in rowIndices)
                            {
                                var cell = listAdapter.GetCell(rowIndex, colIndex);
                                var value = workbook.GetCellValue(cell);
                                var caption = workbook.GetCellText(cell);
                                if (value != null)
                                {
                                    countRecrods++;
                                    if (!values.TryGetValue(value, out var t))
                                    {
                                        t = (caption, 0);
                                    }
                                    // The tuple is a value copy, so it must be written back to the
                                    // dictionary or the increment is lost.
                                    t.sum++;
                                    values[value] = t;
                                }
                            }
                            // recordCount ends as the largest number of non-null cells in any
                            // drilldown column, so with no drilldown columns it stays 0.
                            recordCount = Math.Max(recordCount, countRecrods);
                            var format = GetFormatString(gridColumns, colIndex);
                            var points = CreateDynamicDashboardPoints(values);
                            // The helper sorts the points by key, and this re-sort puts them in
                            // ascending count order. OrderBy is stable, so equal counts keep their
                            // key order, and the Other point is sorted in with the rest.
                            points = points.OrderBy(x => x.YValue).ToArray();
                            // A count chart passes null as its sum column. Percent columns use P0;
                            // all other columns show their counts as N0.
                            var chart = CreateDynamicDashboardChart(drilldownManager, colIndex, null, points,
                                format ?? "N0", colorPalette, theme, isFunctionMenu);
                            // The icon glyph depends on the chart type, which is picked from the
                            // point count; column and bar charts share one glyph.
                            string iconBackground = null;
                            if (chart is DashboardDonutChartViewModel)
                            {
                                iconBackground = "\uE6BA";
                            }
                            if (chart is DashboardColumnChartViewModel)
                            {
                                iconBackground = "\uE6BD";
                            }
                            if (chart is DashboardBarChartViewModel)
                            {
                                iconBackground = "\uE6BD";
                            }

                            if (showCountTiles)
                            {
                                // The tile value is the number of distinct values in the column,
                                // not the number of rows, and the chart itself is attached to the
                                // tile.
                                tiles.Add(new DashboardTileViewModel(drilldownManager, colIndex, null, null, iconBackground, values.Count.ToString("N0"), theme, chart));
                            }
                            if (showCountCharts)
                            {
                                // The chart is dropped once 30 DashboardChartViewModel items
                                // already exist, but the map below is still considered.
                                if (items.OfType<DashboardChartViewModel>().Count() < 30)
                                {
                                    items.Add(chart);
                                }

                                if (Device.RuntimePlatform != Device.UWP && Device.RuntimePlatform != Device.Android)
                                {
                                    // Special filter for countries: fill map
                                    var caption = listAdapter.GetHeaderText(colIndex);
                                    // Matches any header containing "country" or "land" in any
                                    // case, so a header such as "Island" also qualifies.
                                    if (caption?.IndexOf("country", StringComparison.OrdinalIgnoreCase) >= 0 || caption?.IndexOf("land", StringComparison.OrdinalIgnoreCase) >= 0)
                                    {
                                        // If points is empty, max stays 0 and the map is added
                                        // without any items.
                                        var max = points.Length > 0 ? points.Max(x => x.YValue) : 0;
                                        var mapItems = new List<DashboardMapItem>();
                                        foreach (var point in points)
                                        {
                                            // Values that are not strings, for example a number in
                                            // a country column, are skipped.
                                            var countryValue = point.XValue as string;
                                            if (countryValue != null)
                                            {
                                                // Values for which the lookup returns null are left
                                                // off the map.
                                                var countryCode = CountryLookup.Lookup(countryValue);
                                                if (countryCode != null)
                                                {
                                                    // Scales each count into one of four steps of 25.
                                                    // With max 8, a count of 3 gives ceil(3 / 2) = 2 and
                                                    // a fill of 50, and the maximum itself gives 100.
                                                    var fill = (int) Math.Ceiling(point.YValue / (max / 4)) * 25;
                                                    mapItems.Add(new DashboardMapItem(countryCode, fill));
                                                }
                                            }
                                        }

                                        // The map is added whenever the header matches, even when
                                        // no country was recognised.
                                        items.Add(new DashboardMapViewModel(drilldownManager, colIndex, mapItems));
                                    }
                                }
                            }
                        }

                        if (sumColumns != null)
                        {
                            foreach (var colIndex in sumColumns)
                            {
                                var format = GetFormatString(gridColumns, colIndex);
                                // The header is created for every sum column. It is used both as
                                // the tile's content and as the section header of the sum charts.
                                var header = new DashboardHeaderViewModel(drilldownManager, colIndex, theme);
                                if (showSumTiles)
                                {
                                    var sum = 0d;
                                    // Cells that do not convert to a number are skipped, so a
                                    // column of text sums to 0.
                                    foreach (var rowIndex in rowIndices)
                                    {
                                        var cell = listAdapter.GetCell(rowIndex, colIndex);
                                        var cellValue = workbook.TryConvertToDouble(workbook.GetCellValue(cell));
                                        if (cellValue != null)
                                        {
                                            sum += cellValue.Value;
                                        }
                                    }
                                    // The tile carries the sum column index and no drilldown
                                    // column. The total is shown with P0 for percent columns and
                                    // with N2 otherwise; for example, 1234.5 becomes 1,234.50 in
                                    // an English culture.
                                    sumTiles.Add(new DashboardTileViewModel(drilldownManager, null, colIndex, format, null, sum.ToString(format ?? "N2"), theme, header));
                                }
                                // The header and one chart per drilldown column are added only if
                                // all of them fit under the limit of 30 together. With 25 charts
                                // and 5 drilldown columns the section is added and ends at 30;
                                // with 26 charts the whole section is skipped.
                                if (showSumCharts && items.OfType<DashboardChartViewModel>().Count() + drilldownColumns.Count <= 30)
                                {
                                    items.Add(header);
                                    foreach (var colIndex2 in drilldownColumns)
                                    {
                                        // Groups the rows by the drilldown column's value and adds
                                        // up the sum column. A row whose sum cell is not numeric
                                        // still creates its group, with 0 added.
                                        var values = new Dictionary<object, (string caption, double sum)>();
                                        foreach (var rowIndex in rowIndices)
                                        {
                                            var colKey = workbook.GetCellValue(listAdapter.GetCell(rowIndex, colIndex2));
                                            var colKeyCaption = workbook.GetCellText(listAdapter.GetCell(rowIndex, colIndex2));
                                            if (colKey != null)
                                            {
                                                var colValueCell = listAdapter.GetCell(rowIndex, colIndex);
                                                var colValue = workbook.TryConvertToDouble(workbook.GetCellValue(colValueCell));
                                                if (!values.TryGetValue(colKey, out var t))
                                                {
                                                    t = (colKeyCaption, 0);
                                                }
                                                t.sum += colValue ?? 0;
                                                values[colKey] = t;
                                            }
                                        }
                                        var points = CreateDynamicDashboardPoints(values);
                                        points = points.OrderBy(x => x.YValue).ToArray();
                                        var chart = CreateDynamicDashboardChart(drilldownManager, colIndex2, colIndex, points,
                                            format ?? "N0", colorPalette, theme, isFunctionMenu);
                                        // Unlike count charts, these are added without a per-chart
                                        // limit check, because the condition above has already
                                        // reserved room for all of them.
                                        items.Add(chart);
                                    }
                                }
                            }
                        }
                    }
                });

                // recordCount is written only inside Task.Run, so it is read here after the await
                // has finished.
                var resultCount = string.Format(Strings.DynamicDashboardRecordCount, recordCount.ToString("N0"));
                // Uses UpdatedAt, falling back to CreatedAt, shown as a local short date. If both
                // are null, the date argument is null, and string.Format renders it as empty.
                var resultUpdate = string.Format(Strings.DynamicDashboardLastUpdated, (app.UpdatedAt ?? app.CreatedAt)?.LocalDateTime.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern));
                return new Tuple<string, string, DashboardTileViewModel[], DashboardTileViewModel[], DashboardItemViewModel[]>(resultCount, resultUpdate, tiles.ToArray(), sumTiles.ToArray(), items.ToArray());
            }
            catch (Exception exception)
            {
                // Any failure in the aggregation is logged and replaced by null texts and empty
                // arrays, so callers receive a result rather than an exception.
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "CreateDynamicDashboard", exception);
                return new Tuple<string, string, DashboardTileViewModel[], DashboardTileViewModel[], DashboardItemViewModel[]>(null, null, new DashboardTileViewModel[]{}, new DashboardTileViewModel[]{}, new DashboardItemViewModel[]{});
            }
        }

        /// <summary>
        /// Turns the aggregated groups into chart points, each with the group's caption as its
        /// label and its count or sum as its value.
        /// </summary>
        private static ChartDataPointExt[] CreateDynamicDashboardPoints(IEnumerable<KeyValuePair<object, (string caption, double sum)>> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException(nameof(values));
            }

            // Only the first 30 groups in enumeration order become points, not the 30 largest.
            // Groups after that are folded into a single Other point.
            var maxCountOfColumns = 30;
            var points = new List<ChartDataPointExt>();
            double? leftOverSums = null;
            foreach (var value in values)
            {
                var valueKey = value.Key;
                var valueCaption = FormatValueCaption(value.Value.caption);
                var valueSum = value.Value.sum;
                // Groups whose caption is null or empty are dropped entirely and do not count
                // towards the Other total.
                if (!string.IsNullOrEmpty(valueCaption))
                {
                    if (points.Count < maxCountOfColumns)
                    {
                        points.Add(new ChartDataPointExt(valueKey as IComparable, (IComparable)valueCaption, valueSum));
                    }
                    else
                    {
                        leftOverSums = (leftOverSums ?? 0) + valueSum;
                    }
                }
            }

            // Sorting first by the runtime type name keeps values of different types apart, so
            // XValue comparisons only happen between values whose types share a name.
            points = points.OrderBy(x => x.XValue?.GetType().FullName, StringComparer.Ordinal)
                .ThenBy(x => (IComparable)x.XValue)
                .ToList();

            // Other is appended after sorting, so it is the last point returned from here.
            if (leftOverSums != null)
            {
                points.Add(new ChartDataPointExt(null, Strings.DynamicDashboardOtherCaption, leftOverSums.Value));
            }

            return points.ToArray();
        }

        /// <summary>
        /// Picks the chart type from the number of points: up to 3 (including none) gives a donut,
        /// 4 or 5 give a column chart, and 6 or more give a bar chart.
        /// </summary>
        private static DashboardChartViewModel CreateDynamicDashboardChart(ListDrilldownManager drilldownManager, int keyColumn, int? sumColumn, ChartDataPointExt[] points, string numberFormat, ElementColor[] colorPalette, ElementTheme theme, bool isFunctionMenu)
        {
            if (drilldownManager == null)
            {
                throw new ArgumentNullException(nameof(drilldownManager));
            }

            if (points == null)
            {
                throw new ArgumentNullException(nameof(points));
            }

            if (points.Length <= 3)
            {
                return new DashboardDonutChartViewModel(drilldownManager, keyColumn, sumColumn, points, colorPalette, numberFormat, theme, isFunctionMenu);
            }

            if (points.Length <= 5)
            {
                return new DashboardColumnChartViewModel(drilldownManager, keyColumn, sumColumn, points, colorPalette, numberFormat, theme, isFunctionMenu);
            }

            return new DashboardBarChartViewModel(drilldownManager, keyColumn, sumColumn, points, colorPalette, numberFormat, theme, isFunctionMenu);
        }

        /// <summary>
        /// Shortens captions longer than 30 characters to their first 30 plus an ellipsis, so a
        /// 35-character caption becomes 33 characters. Null captions and shorter captions pass
        /// through unchanged.
        /// </summary>
        private static string FormatValueCaption(string caption)
        {
            if (caption?.Length > 30)
            {
                caption = caption.Substring(0, 30) + "...";
            }

            return caption;
        }

        /// <summary>
        /// Finds the first grid column whose AdapterIndex equals the zero-based column index. Only
        /// percent columns get a format (P0), and callers substitute N0 or N2 when this returns
        /// null.
        /// </summary>
        private static string GetFormatString(IEnumerable<ColumnInformation> gridColumns, int colIndex)
        {
            if (gridColumns.FirstOrDefault(x => x.AdapterIndex == colIndex)?.Type == ColumnType.Percent)
            {
                return "P0";
            }

            return null;
        }
    }
}
