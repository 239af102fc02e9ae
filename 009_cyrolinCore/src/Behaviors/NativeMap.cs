using Xamarin.Forms;

namespace cyrolin.Core.Behaviors
{
    /// <summary>
    /// The map of a dashboard card: it shows the map view bound to <see cref="Map"/>.
    /// </summary>
    public class NativeMap : ContentView
    {
        public static readonly BindableProperty MapProperty =
            BindableProperty.Create(nameof(Map), typeof(View), typeof(NativeMap),
                propertyChanged: (bindable, oldValue, newValue) => ((NativeMap)bindable).Content = (View)newValue);

        public View Map
        {
            get => (View)GetValue(MapProperty);
            set => SetValue(MapProperty, value);
        }
    }
}
