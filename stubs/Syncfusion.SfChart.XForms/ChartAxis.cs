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
    }

    public class NumericalAxis : ChartAxis
    {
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
}
