// Stands in for Syncfusion.SfChart.XForms' series types: each holds its points (ItemsSource and the
// paths of their X and Y values), its colours and its data marker, and takes the chart's binding
// context. Nothing is drawn, so DataMarkerLabelCreated is never raised.
using System;
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    public abstract class ChartSeries : BindableObject
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ChartSeries), null);

        public static readonly BindableProperty ColorModelProperty =
            BindableProperty.Create(nameof(ColorModel), typeof(ChartColorModel), typeof(ChartSeries), null);

        public static readonly BindableProperty EnableDataPointSelectionProperty =
            BindableProperty.Create(nameof(EnableDataPointSelection), typeof(bool), typeof(ChartSeries), false);

        public static readonly BindableProperty DataMarkerProperty =
            BindableProperty.Create(nameof(DataMarker), typeof(ChartDataMarker), typeof(ChartSeries), null, propertyChanged: ChildContext.OnChildChanged);

        /// <summary>
        /// Raised for each data marker label the series lays out, so its text can be changed.
        /// </summary>
#pragma warning disable CS0067 // nothing is laid out here
        public event EventHandler<ChartDataMarkerLabelCreatedEventArgs> DataMarkerLabelCreated;
#pragma warning restore CS0067

        /// <summary>
        /// The series' points, in the order the series shows them.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public ChartColorModel ColorModel
        {
            get => (ChartColorModel)GetValue(ColorModelProperty);
            set => SetValue(ColorModelProperty, value);
        }

        /// <summary>
        /// Whether a tap on a point selects it (see <see cref="SfChart.SelectDataPoint"/>).
        /// </summary>
        public bool EnableDataPointSelection
        {
            get => (bool)GetValue(EnableDataPointSelectionProperty);
            set => SetValue(EnableDataPointSelectionProperty, value);
        }

        /// <summary>
        /// Null: the series shows no data marker labels.
        /// </summary>
        public ChartDataMarker DataMarker
        {
            get => (ChartDataMarker)GetValue(DataMarkerProperty);
            set => SetValue(DataMarkerProperty, value);
        }

        public bool EnableTooltip { get; set; }

        public DataTemplate TooltipTemplate { get; set; }

        public Color SelectedDataPointColor { get; set; } = Color.Default;

        /// <summary>
        /// The series' name in the legend.
        /// </summary>
        public string Label { get; set; }

        public Color Color { get; set; } = Color.Default;

        /// <summary>
        /// The property of an item of <see cref="ItemsSource"/> that gives its X value.
        /// </summary>
        public string XBindingPath { get; set; }

        /// <summary>
        /// The property of an item of <see cref="ItemsSource"/> that gives its Y value.
        /// </summary>
        public string YBindingPath { get; set; }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            ChildContext.Inherit(this, DataMarker);
        }
    }

    /// <summary>
    /// A series drawn against an X and a Y axis.
    /// </summary>
    public abstract class CartesianSeries : ChartSeries
    {
        public DataMarkerPosition DataMarkerPosition { get; set; }
    }

    public class ColumnSeries : CartesianSeries
    {
    }

    public class StackingColumnSeries : CartesianSeries
    {
    }

    /// <summary>
    /// Horizontal bars.
    /// </summary>
    public class BarSeries : CartesianSeries
    {
        public static readonly BindableProperty TrackballLabelFormatProperty =
            BindableProperty.Create(nameof(TrackballLabelFormat), typeof(string), typeof(BarSeries), null);

        /// <summary>
        /// A .NET format string for the value the trackball shows.
        /// </summary>
        public string TrackballLabelFormat
        {
            get => (string)GetValue(TrackballLabelFormatProperty);
            set => SetValue(TrackballLabelFormatProperty, value);
        }

        public ChartTrackballLabelStyle TrackballLabelStyle { get; set; } = new ChartTrackballLabelStyle();

        /// <summary>
        /// RightToLeft draws the bars from the right edge.
        /// </summary>
        public FlowDirection FlowDirection { get; set; }
    }

    public class StackingBarSeries : CartesianSeries
    {
    }

    public class LineSeries : CartesianSeries
    {
    }

    public class AreaSeries : CartesianSeries
    {
    }

    public class StackingAreaSeries : CartesianSeries
    {
    }

    public class SplineSeries : CartesianSeries
    {
    }

    public class SplineAreaSeries : CartesianSeries
    {
    }

    public class ScatterSeries : CartesianSeries
    {
        public double ScatterWidth { get; set; }

        public double ScatterHeight { get; set; }
    }

    public class BubbleSeries : CartesianSeries
    {
    }

    public class CandleSeries : CartesianSeries
    {
    }

    public class PolarSeries : ChartSeries
    {
    }

    /// <summary>
    /// A series whose points share out a whole, each in its own colour of the colour model.
    /// </summary>
    public abstract class AccumulationSeries : ChartSeries
    {
    }

    public abstract class CircularSeries : AccumulationSeries
    {
        public static readonly BindableProperty ConnectorLineTypeProperty =
            BindableProperty.Create(nameof(ConnectorLineType), typeof(ConnectorLineType), typeof(CircularSeries), ConnectorLineType.Line);

        public static readonly BindableProperty DataMarkerPositionProperty =
            BindableProperty.Create(nameof(DataMarkerPosition), typeof(CircularSeriesDataMarkerPosition), typeof(CircularSeries), CircularSeriesDataMarkerPosition.OutsideExtended);

        public ConnectorLineType ConnectorLineType
        {
            get => (ConnectorLineType)GetValue(ConnectorLineTypeProperty);
            set => SetValue(ConnectorLineTypeProperty, value);
        }

        public CircularSeriesDataMarkerPosition DataMarkerPosition
        {
            get => (CircularSeriesDataMarkerPosition)GetValue(DataMarkerPositionProperty);
            set => SetValue(DataMarkerPositionProperty, value);
        }
    }

    public class PieSeries : CircularSeries
    {
    }

    public class DoughnutSeries : CircularSeries
    {
        /// <summary>
        /// The ring's outer radius as a share of the room the chart has, from 0 to 1.
        /// </summary>
        public double Radius { get; set; } = 0.8;
    }

    public class FunnelSeries : AccumulationSeries
    {
    }

    public class PyramidSeries : AccumulationSeries
    {
    }

    public class ChartDataMarker : BindableObject
    {
        public static readonly BindableProperty LabelStyleProperty =
            BindableProperty.Create(nameof(LabelStyle), typeof(DataMarkerLabelStyle), typeof(ChartDataMarker), null,
                propertyChanged: ChildContext.OnChildChanged, defaultValueCreator: b => new DataMarkerLabelStyle());

        public DataMarkerLabelStyle LabelStyle
        {
            get => (DataMarkerLabelStyle)GetValue(LabelStyleProperty);
            set => SetValue(LabelStyleProperty, value);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            ChildContext.Inherit(this, LabelStyle);
        }
    }

    public class ChartDataMarkerLabel
    {
        public string Label { get; set; }
    }

    public class ChartDataMarkerLabelCreatedEventArgs : EventArgs
    {
        public ChartDataMarkerLabel DataMarkerLabel { get; }
    }

    /// <summary>
    /// The colours a series takes its points' colours from.
    /// </summary>
    public class ChartColorModel : BindableObject
    {
        public static readonly BindableProperty CustomBrushesProperty =
            BindableProperty.Create(nameof(CustomBrushes), typeof(IList<Color>), typeof(ChartColorModel), null);

        public ChartColorPalette Palette { get; set; }

        /// <summary>
        /// The colours used when <see cref="Palette"/> is Custom.
        /// </summary>
        public IList<Color> CustomBrushes
        {
            get => (IList<Color>)GetValue(CustomBrushesProperty);
            set => SetValue(CustomBrushesProperty, value);
        }
    }

    public enum ChartColorPalette
    {
        Custom
    }

    public enum ConnectorLineType
    {
        Line,
        Bezier
    }

    public enum CircularSeriesDataMarkerPosition
    {
        OutsideExtended
    }

    public enum DataMarkerPosition
    {
        Top
    }
}
