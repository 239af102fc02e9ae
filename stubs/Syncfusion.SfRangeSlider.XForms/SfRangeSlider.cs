// Stands in for Syncfusion.SfRangeSlider.XForms' SfRangeSlider: a view that holds the slider's
// range, value and look. Nothing is drawn; the value is changed by setting Value, which a two-way
// binding carries back to the source.
using Xamarin.Forms;

namespace Syncfusion.SfRangeSlider.XForms
{
    public class SfRangeSlider : View
    {
        public static readonly BindableProperty OrientationProperty =
            BindableProperty.Create(nameof(Orientation), typeof(Orientation), typeof(SfRangeSlider), Orientation.Horizontal);

        public static readonly BindableProperty ShowRangeProperty =
            BindableProperty.Create(nameof(ShowRange), typeof(bool), typeof(SfRangeSlider), false);

        public static readonly BindableProperty MinimumProperty =
            BindableProperty.Create(nameof(Minimum), typeof(double), typeof(SfRangeSlider), 0d);

        public static readonly BindableProperty MaximumProperty =
            BindableProperty.Create(nameof(Maximum), typeof(double), typeof(SfRangeSlider), 100d);

        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(double), typeof(SfRangeSlider), 0d, BindingMode.TwoWay);

        public static readonly BindableProperty KnobColorProperty =
            BindableProperty.Create(nameof(KnobColor), typeof(Color), typeof(SfRangeSlider), Color.Default);

        public static readonly BindableProperty TrackColorProperty =
            BindableProperty.Create(nameof(TrackColor), typeof(Color), typeof(SfRangeSlider), Color.Default);

        public static readonly BindableProperty TrackSelectionColorProperty =
            BindableProperty.Create(nameof(TrackSelectionColor), typeof(Color), typeof(SfRangeSlider), Color.Default);

        public static readonly BindableProperty SnapsToProperty =
            BindableProperty.Create(nameof(SnapsTo), typeof(SnapsTo), typeof(SfRangeSlider), SnapsTo.StepValues);

        public static readonly BindableProperty StepFrequencyProperty =
            BindableProperty.Create(nameof(StepFrequency), typeof(double), typeof(SfRangeSlider), 1d);

        public static readonly BindableProperty TickFrequencyProperty =
            BindableProperty.Create(nameof(TickFrequency), typeof(double), typeof(SfRangeSlider), 0d);

        public static readonly BindableProperty TickPlacementProperty =
            BindableProperty.Create(nameof(TickPlacement), typeof(TickPlacement), typeof(SfRangeSlider), TickPlacement.None);

        public static readonly BindableProperty ShowValueLabelProperty =
            BindableProperty.Create(nameof(ShowValueLabel), typeof(bool), typeof(SfRangeSlider), false);

        public static readonly BindableProperty ToolTipPlacementProperty =
            BindableProperty.Create(nameof(ToolTipPlacement), typeof(ToolTipPlacement), typeof(SfRangeSlider), ToolTipPlacement.None);

        public Orientation Orientation
        {
            get => (Orientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public bool ShowRange
        {
            get => (bool)GetValue(ShowRangeProperty);
            set => SetValue(ShowRangeProperty, value);
        }

        public double Minimum
        {
            get => (double)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        public double Maximum
        {
            get => (double)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        /// <summary>
        /// The chosen value; a change of it goes back to a two-way binding.
        /// </summary>
        public double Value
        {
            get => (double)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public Color KnobColor
        {
            get => (Color)GetValue(KnobColorProperty);
            set => SetValue(KnobColorProperty, value);
        }

        public Color TrackColor
        {
            get => (Color)GetValue(TrackColorProperty);
            set => SetValue(TrackColorProperty, value);
        }

        /// <summary>
        /// The colour of the track between Minimum and Value.
        /// </summary>
        public Color TrackSelectionColor
        {
            get => (Color)GetValue(TrackSelectionColorProperty);
            set => SetValue(TrackSelectionColorProperty, value);
        }

        public SnapsTo SnapsTo
        {
            get => (SnapsTo)GetValue(SnapsToProperty);
            set => SetValue(SnapsToProperty, value);
        }

        /// <summary>
        /// The step between the values the knob snaps to.
        /// </summary>
        public double StepFrequency
        {
            get => (double)GetValue(StepFrequencyProperty);
            set => SetValue(StepFrequencyProperty, value);
        }

        /// <summary>
        /// The step between tick marks.
        /// </summary>
        public double TickFrequency
        {
            get => (double)GetValue(TickFrequencyProperty);
            set => SetValue(TickFrequencyProperty, value);
        }

        public TickPlacement TickPlacement
        {
            get => (TickPlacement)GetValue(TickPlacementProperty);
            set => SetValue(TickPlacementProperty, value);
        }

        public bool ShowValueLabel
        {
            get => (bool)GetValue(ShowValueLabelProperty);
            set => SetValue(ShowValueLabelProperty, value);
        }

        public ToolTipPlacement ToolTipPlacement
        {
            get => (ToolTipPlacement)GetValue(ToolTipPlacementProperty);
            set => SetValue(ToolTipPlacementProperty, value);
        }
    }

    /// <summary>
    /// Orientation has only Horizontal here. The library's slider can also lie Vertical.
    /// </summary>
    public enum Orientation
    {
        Horizontal
    }

    /// <summary>
    /// SnapsTo has only StepValues here. The library also offers snapping to ticks or not snapping
    /// at all.
    /// </summary>
    public enum SnapsTo
    {
        StepValues
    }

    /// <summary>
    /// TickPlacement has only None here, so no tick marks can be placed. The library also has
    /// placements that draw ticks along the track.
    /// </summary>
    public enum TickPlacement
    {
        None
    }

    /// <summary>
    /// ToolTipPlacement has only None here. The library can also show the tooltip above or below
    /// the knob.
    /// </summary>
    public enum ToolTipPlacement
    {
        None
    }
}
