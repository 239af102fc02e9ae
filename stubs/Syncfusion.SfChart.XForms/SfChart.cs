// Stands in for Syncfusion.SfChart.XForms' SfChart: a view that holds its axes (the primary and
// secondary one, or lists of X and Y axes), series, legend, colour model, behaviours and annotations
// and hands its binding context on to them. Nothing is drawn; a tap on a
// data point is played by SelectDataPoint, which raises the selection events as the chart would.
// SaveAsImage saves a blank image, written by ImageSharp.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    [ContentProperty(nameof(Series))]
    public class SfChart : View
    {
        public static readonly BindableProperty PrimaryAxisProperty =
            BindableProperty.Create(nameof(PrimaryAxis), typeof(ChartAxis), typeof(SfChart), null, propertyChanged: ChildContext.OnChildChanged);

        public static readonly BindableProperty SecondaryAxisProperty =
            BindableProperty.Create(nameof(SecondaryAxis), typeof(ChartAxis), typeof(SfChart), null, propertyChanged: ChildContext.OnChildChanged);

        public static readonly BindableProperty LegendProperty =
            BindableProperty.Create(nameof(Legend), typeof(ChartLegend), typeof(SfChart), null, propertyChanged: ChildContext.OnChildChanged);

        public SfChart()
        {
            Series = new ChartSeriesCollection();
            Series.CollectionChanged += OnPartsChanged;
            XAxes = new ObservableCollection<ChartAxis>();
            XAxes.CollectionChanged += OnPartsChanged;
            YAxes = new ObservableCollection<ChartAxis>();
            YAxes.CollectionChanged += OnPartsChanged;
            ChartBehaviors = new ObservableCollection<ChartBehavior>();
            ChartAnnotations = new ObservableCollection<ChartAnnotation>();
        }

        /// <summary>
        /// Raised before a data point is selected; a handler may cancel the selection.
        /// </summary>
        public event EventHandler<ChartSelectionChangingEventArgs> SelectionChanging;

        /// <summary>
        /// Raised after a data point was selected.
        /// </summary>
        public event EventHandler<ChartSelectionEventArgs> SelectionChanged;

        public ChartAxis PrimaryAxis
        {
            get => (ChartAxis)GetValue(PrimaryAxisProperty);
            set => SetValue(PrimaryAxisProperty, value);
        }

        public ChartAxis SecondaryAxis
        {
            get => (ChartAxis)GetValue(SecondaryAxisProperty);
            set => SetValue(SecondaryAxisProperty, value);
        }

        public ChartLegend Legend
        {
            get => (ChartLegend)GetValue(LegendProperty);
            set => SetValue(LegendProperty, value);
        }

        public ChartSeriesCollection Series { get; }

        /// <summary>
        /// The horizontal axes, for a chart that lists its axes instead of a primary one.
        /// </summary>
        public ObservableCollection<ChartAxis> XAxes { get; }

        /// <summary>
        /// The vertical axes, for a chart that lists its axes instead of a secondary one.
        /// </summary>
        public ObservableCollection<ChartAxis> YAxes { get; }

        /// <summary>
        /// The colours of the chart's series that set none of their own.
        /// </summary>
        public ChartColorModel ColorModel { get; set; }

        /// <summary>
        /// The colour a selected data point is shown in.
        /// </summary>
        public Xamarin.Forms.Color SelectionBrush { get; set; } = Xamarin.Forms.Color.Default;

        public ObservableCollection<ChartBehavior> ChartBehaviors { get; }

        public ObservableCollection<ChartAnnotation> ChartAnnotations { get; }

        /// <summary>
        /// Selects the point at <paramref name="dataPointIndex"/> of <paramref name="series"/> as a
        /// tap on it would. Nothing happens unless the series belongs to this chart, allows data
        /// point selection and has a point at that index. Handlers of SelectionChanging may cancel;
        /// otherwise SelectionChanged follows. Returns whether the point was selected.
        /// </summary>
        public bool SelectDataPoint(ChartSeries series, int dataPointIndex)
        {
            if (series == null || !Series.Contains(series) || !series.EnableDataPointSelection)
            {
                return false;
            }

            var pointCount = series.ItemsSource?.Cast<object>().Count() ?? 0;
            if (dataPointIndex < 0 || dataPointIndex >= pointCount)
            {
                return false;
            }

            var changing = new ChartSelectionChangingEventArgs(series, dataPointIndex);
            SelectionChanging?.Invoke(this, changing);
            if (changing.Cancel)
            {
                return false;
            }

            SelectionChanged?.Invoke(this, new ChartSelectionEventArgs(series, dataPointIndex));
            return true;
        }

        /// <summary>
        /// Saves the chart as a JPEG image in the phone's Pictures folder: "storage/Pictures" under
        /// the stand-in device's data folder (NORNEDEX_DATA_DIR, else "NorneDex" under the local
        /// application data). Nothing is drawn on this host, so the image is white, of the chart's
        /// size (one pixel when it is not laid out).
        /// </summary>
        public void SaveAsImage(string fileName)
        {
            var pictures = Directory.CreateDirectory(System.IO.Path.Combine(StandIns.StandInDataFolder.Root, "storage", "Pictures"));
            using (var image = new Image<Rgb24>(Math.Max(1, (int)Width), Math.Max(1, (int)Height), new Rgb24(255, 255, 255)))
            {
                image.SaveAsJpeg(System.IO.Path.Combine(pictures.FullName, fileName));
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            ChildContext.Inherit(this, PrimaryAxis);
            ChildContext.Inherit(this, SecondaryAxis);
            ChildContext.Inherit(this, Legend);
            foreach (var part in Series.Cast<object>().Concat(XAxes).Concat(YAxes))
            {
                ChildContext.Inherit(this, part);
            }
        }

        private void OnPartsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var part in (IEnumerable)e.NewItems ?? Array.Empty<object>())
            {
                ChildContext.Inherit(this, part);
            }
        }
    }

    public class ChartSeriesCollection : ObservableCollection<ChartSeries>
    {
    }

    public class ChartSelectionEventArgs : EventArgs
    {
        public ChartSelectionEventArgs(ChartSeries selectedSeries, int selectedDataPointIndex)
        {
            SelectedSeries = selectedSeries;
            SelectedDataPointIndex = selectedDataPointIndex;
        }

        public ChartSeries SelectedSeries { get; }

        public int SelectedDataPointIndex { get; }
    }

    public class ChartSelectionChangingEventArgs : ChartSelectionEventArgs
    {
        public ChartSelectionChangingEventArgs(ChartSeries selectedSeries, int selectedDataPointIndex)
            : base(selectedSeries, selectedDataPointIndex)
        {
        }

        /// <summary>
        /// Set to keep the point from being selected.
        /// </summary>
        public bool Cancel { get; set; }
    }
}
