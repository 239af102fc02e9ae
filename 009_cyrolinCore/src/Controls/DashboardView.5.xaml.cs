/*
 * Builds a data template that makes a 150-unit-high world map for each templated element and
 * shades countries from bound data. Shapes in the shapefile are matched to bound items by
 * comparing the iso_a2 field with each item's Name, and the item's Value then picks a colour.
 */
using Syncfusion.SfMaps.XForms;
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    public partial class DashboardView : ContentView
    {
        private DataTemplate CreateMapTemplate()
        {
            // The factory runs for each element the template creates, so every element gets its
            // own map and layer rather than sharing one.
            return new DataTemplate(() =>
            {
                var mapView = new SfMaps
                {
                    HeightRequest = 150
                };

                var mapLayer = new ShapeFileLayer
                {
                    //Resource of the layer
                    Uri = "ne_110m_admin_0_countries.shp",

                    ShapeIDTableField = "iso_a2",

                    ShapeIDPath = "Name",

                    EnableSelection = false,

                    GeometryType = GeometryType.Normal
                };
                // The path resolves against the template's binding context, which must expose an
                // Items collection.
                mapLayer.SetBinding(ShapeFileLayer.ItemsSourceProperty, "Items");

                //Color mapping collection for map layer
                var shapeSettings = new ShapeSetting
                {
                    ShapeColorValuePath = "Value",
                    ShapeFill = Color.FromRgba(53, 63, 74, 255),
                    ShapeStroke = Color.FromRgba(43, 53, 65, 255),
                    ColorMappings =
                    {
                        new EqualColorMapping
                        {
                            // EqualColorMapping matches exact values, so an item with Value 50
                            // gets the second shade, while 30 matches no mapping.
                            Value = "25",
                            Color = Color.FromRgba(54, 99, 94, 255)
                        },

                        new EqualColorMapping
                        {
                            Value = "50",
                            Color = Color.FromRgba(56, 135, 114, 255)
                        },

                        new EqualColorMapping
                        {
                            Value = "75",
                            Color = Color.FromRgba(59, 180, 139, 255)
                        },

                        new EqualColorMapping
                        {
                            Value = "100",
                            Color = Color.FromRgba(60, 199, 149, 255)
                        }
                    }
                };
                mapLayer.ShapeSettings = shapeSettings;
                mapView.Layers.Add(mapLayer);

                return mapView;
            });
        }
    }
}
