// Stands in for Syncfusion.SfChart.XForms' label and line styles (ChartLabelStyle and its axis,
// data marker, legend and trackball kinds, ChartAxisTitle, ChartLineStyle, ChartAxisTickStyle) and the legend:
// settings only, bindable so the product's templates can bind them.
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public class ChartLabelStyle : BindableObject
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(ChartLabelStyle), Color.Default);

        public static readonly BindableProperty LabelFormatProperty =
            BindableProperty.Create(nameof(LabelFormat), typeof(string), typeof(ChartLabelStyle), null);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(ChartLabelStyle), Color.Default);

        public static readonly BindableProperty BorderThicknessProperty =
            BindableProperty.Create(nameof(BorderThickness), typeof(Thickness), typeof(ChartLabelStyle), default(Thickness));

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        /// <summary>
        /// A .NET format string for the label's value; null shows the value as it is.
        /// </summary>
        public string LabelFormat
        {
            get => (string)GetValue(LabelFormatProperty);
            set => SetValue(LabelFormatProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public Thickness BorderThickness
        {
            get => (Thickness)GetValue(BorderThicknessProperty);
            set => SetValue(BorderThicknessProperty, value);
        }

        public double FontSize { get; set; }
    }

    public class ChartAxisLabelStyle : ChartLabelStyle
    {
    }

    public class DataMarkerLabelStyle : ChartLabelStyle
    {
    }

    public class ChartLegendLabelStyle : ChartLabelStyle
    {
    }

    /// <summary>
    /// The label the trackball shows at the point under the finger.
    /// </summary>
    public class ChartTrackballLabelStyle : ChartLabelStyle
    {
        public static readonly BindableProperty BackgroundProperty =
            BindableProperty.Create(nameof(Background), typeof(Color), typeof(ChartTrackballLabelStyle), Color.Default);

        public Color Background
        {
            get => (Color)GetValue(BackgroundProperty);
            set => SetValue(BackgroundProperty, value);
        }
    }

    public class ChartAxisTitle : ChartLabelStyle
    {
        public string Text { get; set; }
    }

    public class ChartLineStyle : BindableObject
    {
        public static readonly BindableProperty StrokeColorProperty =
            BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(ChartLineStyle), Color.Default);

        public static readonly BindableProperty StrokeProperty =
            BindableProperty.Create(nameof(Stroke), typeof(Color), typeof(ChartLineStyle), Color.Default);

        public Color StrokeColor
        {
            get => (Color)GetValue(StrokeColorProperty);
            set => SetValue(StrokeColorProperty, value);
        }

        /// <summary>
        /// The line's colour, under the name the chart's X and Y axis lists use for it.
        /// </summary>
        public Color Stroke
        {
            get => (Color)GetValue(StrokeProperty);
            set => SetValue(StrokeProperty, value);
        }

        /// <summary>
        /// 0 draws no line.
        /// </summary>
        public double StrokeWidth { get; set; } = 1;
    }

    public class ChartAxisTickStyle : ChartLineStyle
    {
        public double Length { get; set; }
    }

    public class ChartLegend : BindableObject
    {
        public static readonly BindableProperty DockPositionProperty =
            BindableProperty.Create(nameof(DockPosition), typeof(LegendPlacement), typeof(ChartLegend), LegendPlacement.Bottom);

        public static readonly BindableProperty LabelStyleProperty =
            BindableProperty.Create(nameof(LabelStyle), typeof(ChartLegendLabelStyle), typeof(ChartLegend), null,
                propertyChanged: ChildContext.OnChildChanged, defaultValueCreator: b => new ChartLegendLabelStyle());

        public LegendPlacement DockPosition
        {
            get => (LegendPlacement)GetValue(DockPositionProperty);
            set => SetValue(DockPositionProperty, value);
        }

        public ChartLegendLabelStyle LabelStyle
        {
            get => (ChartLegendLabelStyle)GetValue(LabelStyleProperty);
            set => SetValue(LabelStyleProperty, value);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            ChildContext.Inherit(this, LabelStyle);
        }
    }

    /// <summary>
    /// LegendPlacement has only Bottom here. The library's enum also has Top, Left, Right and Auto,
    /// so setting DockPosition to any of those does not compile against this stub.
    /// </summary>
    public enum LegendPlacement
    {
        Bottom
    }
}
