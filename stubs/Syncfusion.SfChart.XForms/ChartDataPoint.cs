// Stands in for Syncfusion.SfChart.XForms' ChartDataPoint: one point of a series, an X value and
// the Y value it is plotted at.
using System;

namespace Syncfusion.SfChart.XForms
{
    public class ChartDataPoint
    {
        public ChartDataPoint(IComparable xValue, double yValue)
        {
            XValue = xValue;
            YValue = yValue;
        }

        /// <summary>
        /// A point with two values, such as a bubble's value and size: it is plotted at the first.
        /// </summary>
        public ChartDataPoint(IComparable xValue, double value1, double value2)
            : this(xValue, value1)
        {
        }

        /// <summary>
        /// A period's open, high, low and close: it is plotted at the close.
        /// </summary>
        public ChartDataPoint(IComparable xValue, double open, double high, double low, double close)
            : this(xValue, close)
        {
        }

        /// <summary>
        /// A period's open, high, low, close and volume: it is plotted at the close.
        /// </summary>
        public ChartDataPoint(IComparable xValue, double open, double high, double low, double close, double volume)
            : this(xValue, close)
        {
        }

        public IComparable XValue { get; set; }

        public double YValue { get; set; }
    }
}
