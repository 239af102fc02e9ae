// Stands in for Syncfusion.SfChart.XForms' chart behaviours (ChartBehavior, ChartTooltipBehavior)
// and annotations (ChartAnnotation, VerticalLineAnnotation): the settings the chart keeps for them.
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public abstract class ChartBehavior
    {
    }

    public class ChartTooltipBehavior : ChartBehavior
    {
        /// <summary>
        /// A .NET format string for the value the tooltip shows.
        /// </summary>
        public string LabelFormat { get; set; }

        public Color TextColor { get; set; } = Color.Default;
    }

    public abstract class ChartAnnotation
    {
    }

    /// <summary>
    /// A vertical line across the plot at <see cref="X1"/>, with an optional text.
    /// </summary>
    public class VerticalLineAnnotation : ChartAnnotation
    {
        public string Text { get; set; }

        public double X1 { get; set; }

        public double StrokeWidth { get; set; }

        public ChartAnnotationLabelStyle LabelStyle { get; } = new ChartAnnotationLabelStyle();
    }

    public class ChartAnnotationLabelStyle
    {
        public ChartAnnotationAlignment VerticalTextAlignment { get; set; }

        public ChartAnnotationAlignment HorizontalTextAlignment { get; set; }
    }

    public enum ChartAnnotationAlignment
    {
        Center,
        End
    }
}
