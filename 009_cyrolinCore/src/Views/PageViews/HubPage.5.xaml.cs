/*
 * Builds a content view whose title template creates a bold, centered, tail-truncated label bound
 * to titleBar's Title and ForegroundColor, with its converter and style looked up first in the
 * view's own resources and then in the application's.
 */
using cyrolin.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.PageViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HubPage : ContentView
    {
        public HubPage ()
        {
            InitializeComponent();
        }

        private DataTemplate CreateTitleTemplate()
        {
            // The factory runs once per template instantiation, so each use gets a fresh Label
            // with its own bindings and resource lookups.
            return new DataTemplate(() =>
            {
                var label = new Label();
                label.SetBinding(Label.TextProperty, new Binding("Title", source: titleBar));
                // ForegroundColor passes through the converter before it reaches TextColor.
                label.SetBinding(Label.TextColorProperty, new Binding("ForegroundColor", converter: (IValueConverter)FindResource("ElementColorConverter"), source: titleBar));
                label.Style = (Style)FindResource("LabelStyle");
                label.FontAttributes = FontAttributes.Bold;
                label.FontSize = 16;
                label.HorizontalTextAlignment = TextAlignment.Center;
                label.LineBreakMode = LineBreakMode.TailTruncation;
                return label;
            });
        }

        private object FindResource(string key)
        {
            // A key defined on this view overrides the application-wide one.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
