// Stands in for Syncfusion.SfMaps.XForms' SfMaps with its shape file layers and colour mappings: a
// view that holds its layers and hands its binding context on to them. No shape file is read and
// nothing is drawn.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Syncfusion.SfMaps.XForms
{
    public class SfMaps : View
    {
        public SfMaps()
        {
            Layers.CollectionChanged += OnLayersChanged;
        }

        public ObservableCollection<ShapeFileLayer> Layers { get; } = new ObservableCollection<ShapeFileLayer>();

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            foreach (var layer in Layers)
            {
                SetInheritedBindingContext(layer, BindingContext);
            }
        }

        private void OnLayersChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (ShapeFileLayer layer in (IEnumerable)e.NewItems ?? Array.Empty<object>())
            {
                SetInheritedBindingContext(layer, BindingContext);
            }
        }
    }

    /// <summary>
    /// A layer of shapes read from a shape file, joined to the items of ItemsSource.
    /// </summary>
    public class ShapeFileLayer : BindableObject
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create("ItemsSource", typeof(IEnumerable), typeof(ShapeFileLayer), null);

        /// <summary>
        /// The shape file.
        /// </summary>
        public string Uri { get; set; }

        /// <summary>
        /// The shape file's field a shape is joined to an item by.
        /// </summary>
        public string ShapeIDTableField { get; set; }

        /// <summary>
        /// The item's property a shape is joined to it by.
        /// </summary>
        public string ShapeIDPath { get; set; }

        public bool EnableSelection { get; set; }

        public GeometryType GeometryType { get; set; }

        public ShapeSetting ShapeSettings { get; set; }
    }

    public enum GeometryType
    {
        Normal
    }

    /// <summary>
    /// The colours of a layer's shapes.
    /// </summary>
    public class ShapeSetting
    {
        /// <summary>
        /// The item's property whose value picks the shape's colour from ColorMappings.
        /// </summary>
        public string ShapeColorValuePath { get; set; }

        /// <summary>
        /// The colour of a shape that no mapping matches.
        /// </summary>
        public Color ShapeFill { get; set; } = Color.Default;

        public Color ShapeStroke { get; set; } = Color.Default;

        public ObservableCollection<EqualColorMapping> ColorMappings { get; } = new ObservableCollection<EqualColorMapping>();
    }

    /// <summary>
    /// Gives a shape whose value equals Value the colour Color.
    /// </summary>
    public class EqualColorMapping
    {
        public string Value { get; set; }

        public Color Color { get; set; } = Color.Default;
    }
}
