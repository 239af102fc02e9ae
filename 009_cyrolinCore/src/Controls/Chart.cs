/*
 * Extends the Syncfusion chart and its data point so that each point carries a second, unplotted X
 * value beside the X value used for plotting. It also supplies a key selector for ordering such
 * points.
 */
using System;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using Syncfusion.SfChart.XForms;

namespace cyrolin.Core.Controls
{
    public class Chart : SfChart
    {
        public Chart() : base()
        {
        }
    }

    public class ChartDataPointExt : ChartDataPoint
    {
        /// <summary>
        /// Set once in every constructor and never changed afterwards; the base XValue may hold a
        /// different, plotted form of it.
        /// </summary>
        public IComparable XValueOrig { get; }
        public ChartDataPointExt(IComparable xValueOrig, IComparable xValue, double yValue) : base(xValue, yValue)
        {
            XValueOrig = xValueOrig;
        }

        public ChartDataPointExt(IComparable xValueOrig, IComparable xValue, double value1, double value2) : base(xValue, value1, value2)
        {
            XValueOrig = xValueOrig;
        }

        public ChartDataPointExt(IComparable xValueOrig, IComparable xValue, double open, double high, double low, double close) : base(xValue, open, high, low, close)
        {
            XValueOrig = xValueOrig;
        }

        public ChartDataPointExt(IComparable xValueOrig, IComparable xValue, double open, double high, double low, double close, double volume) : base(xValue, open, high, low, close, volume)
        {
            XValueOrig = xValueOrig;
        }

        /// <summary>
        /// The sort type is captured, so the lambda compares it on each call. DateTime orders
        /// points by XValue; any other value orders them by YValue, boxed as a double.
        /// </summary>
        public static Func<ChartDataPointExt, IComparable> DefaultOrderRule(ColumnSortType sortType)
        {
            return (x => sortType == ColumnSortType.DateTime ? x.XValue : (IComparable)x.YValue);
        }
    }
}
