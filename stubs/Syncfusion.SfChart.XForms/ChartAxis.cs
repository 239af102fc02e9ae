// Stands in for Syncfusion.SfChart.XForms' chart axes (ChartAxis, CategoryAxis, NumericalAxis,
// DateTimeAxis): the settings of an axis and its styles, which take the chart's binding context.
// No labels are laid out, so LabelCreated is never raised.
using System;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public abstract class ChartAxis : BindableObject
    {
        public static readonly BindableProperty AxisLineStyleProperty =
            BindableProperty.Create(nameof(AxisLineStyle), typeof(ChartLineStyle), typeof(ChartAxis), null,
                propertyChanged: ChildContext.OnChildChanged, defaultValueCreator: b => new ChartLineStyle());

        public static readonly BindableProperty MajorTickStyleProperty =
            BindableProperty.Create(nameof(MajorTickStyle), typeof(ChartAxisTickStyle), typeof(ChartAxis), null,
                propertyChanged: ChildContext.OnChildChanged, defaultValueCreator: b => new ChartAxisTickStyle());

        public static readonly BindableProperty LabelStyleProperty =
            BindableProperty.Create(nameof(LabelStyle), typeof(ChartAxisLabelStyle), typeof(ChartAxis), null,
                propertyChanged: ChildContext.OnChildChanged, defaultValueCreator: b => new ChartAxisLabelStyle());

        public static readonly BindableProperty EdgeLabelsDrawingModeProperty =
            BindableProperty.Create(nameof(EdgeLabelsDrawingMode), typeof(EdgeLabelsDrawingMode), typeof(ChartAxis), EdgeLabelsDrawingMode.Shift);

        public static readonly BindableProperty LabelsIntersectActionProperty =
            BindableProperty.Create(nameof(LabelsIntersectAction), typeof(AxisLabelsIntersectAction), typeof(ChartAxis), AxisLabelsIntersectAction.Hide);

        /// <summary>
        /// Raised for each label the axis lays out, so its text can be changed.
        /// </summary>
#pragma warning disable CS0067 // nothing is laid out here
        public event EventHandler<ChartAxisLabelEventArgs> LabelCreated;
#pragma warning restore CS0067

        public ChartLineStyle AxisLineStyle
        {
            get => (ChartLineStyle)GetValue(AxisLineStyleProperty);
            set => SetValue(AxisLineStyleProperty, value);
        }

        public ChartAxisTickStyle MajorTickStyle
        {
            get => (ChartAxisTickStyle)GetValue(MajorTickStyleProperty);
            set => SetValue(MajorTickStyleProperty, value);
        }

        public ChartAxisLabelStyle LabelStyle
        {
            get => (ChartAxisLabelStyle)GetValue(LabelStyleProperty);
            set => SetValue(LabelStyleProperty, value);
        }

        public EdgeLabelsDrawingMode EdgeLabelsDrawingMode
        {
            get => (EdgeLabelsDrawingMode)GetValue(EdgeLabelsDrawingModeProperty);
            set => SetValue(EdgeLabelsDrawingModeProperty, value);
        }

        public AxisLabelsIntersectAction LabelsIntersectAction
        {
            get => (AxisLabelsIntersectAction)GetValue(LabelsIntersectActionProperty);
            set => SetValue(LabelsIntersectActionProperty, value);
        }

        public ChartAxisTitle Title { get; set; } = new ChartAxisTitle();

        /// <summary>
        /// Degrees the labels are turned by.
        /// </summary>
        public double LabelRotationAngle { get; set; }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            ChildContext.Inherit(this, AxisLineStyle);
            ChildContext.Inherit(this, MajorTickStyle);
            ChildContext.Inherit(this, LabelStyle);
            ChildContext.Inherit(this, Title);
        }
    }

    public class CategoryAxis : ChartAxis
    {
        public LabelPlacement LabelPlacement { get; set; }

        /// <summary>
        /// How much room the axis leaves before the first and after the last category.
        /// </summary>
        public RangePaddingType RangePaddingType { get; set; }
    }

    public class NumericalAxis : ChartAxis
    {
        public static readonly BindableProperty MaximumProperty =
            BindableProperty.Create(nameof(Maximum), typeof(double?), typeof(NumericalAxis), null);

        public static readonly BindableProperty MinimumProperty =
            BindableProperty.Create(nameof(Minimum), typeof(double?), typeof(NumericalAxis), null);

        public static readonly BindableProperty IntervalProperty =
            BindableProperty.Create(nameof(Interval), typeof(double?), typeof(NumericalAxis), null);

        /// <summary>
        /// Null: the axis ends at the largest value.
        /// </summary>
        public double? Maximum
        {
            get => (double?)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        /// <summary>
        /// Null: the axis starts at the smallest value.
        /// </summary>
        public double? Minimum
        {
            get => (double?)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        /// <summary>
        /// The step between two labels; null lets the axis choose.
        /// </summary>
        public double? Interval
        {
            get => (double?)GetValue(IntervalProperty);
            set => SetValue(IntervalProperty, value);
        }

        /// <summary>
        /// Whether the axis stands on the far side of the plot.
        /// </summary>
        public bool OpposedPosition { get; set; }

        public ChartLineStyle MajorGridLineStyle { get; set; } = new ChartLineStyle();

        public ChartLineStyle MinorGridLineStyle { get; set; } = new ChartLineStyle();
    }

    public class DateTimeAxis : ChartAxis
    {
    }

    public class ChartAxisLabelEventArgs : EventArgs
    {
        public string LabelContent { get; set; }
    }

    public enum EdgeLabelsDrawingMode
    {
        Shift,
        Fit
    }

    public enum AxisLabelsIntersectAction
    {
        Hide,
        MultipleRows
    }

    public enum LabelPlacement
    {
        BetweenTicks
    }

    public enum RangePaddingType
    {
        Round
    }
}
