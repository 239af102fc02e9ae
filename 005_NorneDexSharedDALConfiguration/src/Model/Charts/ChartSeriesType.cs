/*
 * Members take implicit values from Line = 0 upward, so inserting or reordering one renumbers
 * every member after it wherever the value is kept as a number.
 */
namespace NorneDex.Shared.DAL.Configuration.Model.Charts
{
    /// <summary>
    /// Kind of chart series.
    /// </summary>
    public enum ChartSeriesType
    {
        Line,
        LineSeries,
        Spline,
        SplineSeries,
        StepLineSeries,
        Area,
        SplineArea,
        StackedArea,
        DataMarkerAreaSeries,
        VerticalBars,
        StackedVerticalBars,
        HorizontalBars,
        StackedHorizontalBars,
        Pie,
        Doughnut,
        Pyramid,
        Funnel,
        Scatter,
        Bubble,
        Candle,
        Polar
    }
}
