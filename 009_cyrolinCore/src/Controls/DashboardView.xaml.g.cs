using cyrolin.Core.Behaviors;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    public partial class DashboardView : ContentView
    {
        private sealed partial class kk
        {
            internal object LoadDataTemplate()
            {
                var stackLayout = new StackLayout { Spacing = 0d };
                stackLayout.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("BackgroundColor", converter: (IValueConverter)FindResource("ElementColorConverter")));

                var grid = new Grid();

                var titleButton = new Button { Margin = new Thickness(30d, 5d) };
                titleButton.SetBinding(Button.CommandProperty, new Binding("ShowFullscreenCommand"));
                titleButton.SetBinding(Button.TextProperty, new Binding("Title"));
                titleButton.BackgroundColor = Color.Transparent;
                titleButton.SetBinding(Button.TextColorProperty,
                    new Binding("TitleColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
                titleButton.FontSize = 14d;
                grid.Children.Add(titleButton);

                var clearFilterButton = new FlatButton();
                clearFilterButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("FilterActive"));
                clearFilterButton.Text = "\uF0B0";
                clearFilterButton.Style = (Style)FindResource("IconButtonStyle");
                clearFilterButton.FontSize = 20d;
                clearFilterButton.SetBinding(Button.TextColorProperty,
                    new Binding("TitleColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
                clearFilterButton.HorizontalOptions = LayoutOptions.End;
                clearFilterButton.WidthRequest = 30d;
                clearFilterButton.HeightRequest = 30d;
                clearFilterButton.SetBinding(Button.CommandProperty, new Binding("ClearFilterCommand"));
                grid.Children.Add(clearFilterButton);

                stackLayout.Children.Add(grid);

                var chart = new Chart
                {
                    HeightRequest = 200d,
                    BackgroundColor = Color.Transparent
                };

                var selectionBehavior = new ChartSelectionChangingBehavior();
                selectionBehavior.SetValue(ChartSelectionChangingBehavior.CancelProperty, true);
                selectionBehavior.SetBinding(ChartSelectionChangingBehavior.CommandProperty, new Binding("PointSelectedCommand"));
                chart.Behaviors.Add(selectionBehavior);

                var series = new DoughnutSeries
                {
                    ConnectorLineType = ConnectorLineType.Bezier,
                    DataMarkerPosition = CircularSeriesDataMarkerPosition.OutsideExtended,
                    EnableDataPointSelection = true
                };
                series.SetBinding(ChartSeries.ItemsSourceProperty, new Binding("Points"));
                series.SetBinding(ChartSeries.ColorModelProperty,
                    new Binding("ColorPalette", converter: (IValueConverter)FindResource("ChartColorPaletteConverter")));

                var dataMarker = new ChartDataMarker();
                var labelStyle = new DataMarkerLabelStyle();
                labelStyle.SetBinding(ChartLabelStyle.LabelFormatProperty,
                    new Binding("NumberFormat", converter: (IValueConverter)FindResource("NativeNumberFormatConverter")));
                labelStyle.SetValue(ChartLabelStyle.BorderColorProperty, Color.FromRgb(128, 128, 128));
                labelStyle.SetValue(ChartLabelStyle.BorderThicknessProperty, new Thickness(1.1));
                dataMarker.LabelStyle = labelStyle;
                series.DataMarker = dataMarker;
                chart.Series.Add(series);

                var legend = new ChartLegend { DockPosition = LegendPlacement.Bottom };
                var legendLabelStyle = new ChartLegendLabelStyle();
                legendLabelStyle.SetValue(ChartLegendLabelStyle.TextColorProperty, Color.FromHex("#A29E9F"));
                legend.LabelStyle = legendLabelStyle;
                chart.Legend = legend;

                stackLayout.Children.Add(chart);
                return stackLayout;
            }

            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (object parent in parentValues)
                    {
                        if (parent is VisualElement element
                            && element.Resources != null
                            && element.Resources.TryGetValue(key, out object value))
                        {
                            return value;
                        }
                    }
                }

                if (Application.Current?.Resources != null
                    && Application.Current.Resources.TryGetValue(key, out object appValue))
                {
                    return appValue;
                }

                return null;
            }
        }
    }
}
