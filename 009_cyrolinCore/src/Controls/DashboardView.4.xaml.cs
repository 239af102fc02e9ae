/*
 * Builds, in code, the visual for one dashboard element: a zero-spacing vertical stack holding a
 * one-unit top border, a centered caption and a one-unit bottom border. The caption text and all
 * colors are bound to the element's BindingContext, and the colors pass through the
 * ElementColorConverter resource. Resources are found as a XAML StaticResource would find them,
 * first on this view and then application-wide.
 */
using System.Collections.Generic;
using cyrolin.Core.Layouts;
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    public partial class DashboardView : ContentView
    {
        private object LoadDataTemplate()
        {
            var layout = new StackLayout
            {
                Spacing = 0
            };
            layout.SetValue(WrapGridLayout.IsRowSpanProperty, true);
            layout.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("BackgroundColor", converter: (IValueConverter)FindStaticResource("ElementColorConverter")));

            // Both borders bind to the same BorderColor, so the caption is framed above and below
            // in one color.
            var topBorder = new BoxView
            {
                HeightRequest = 1
            };
            topBorder.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("BorderColor", converter: (IValueConverter)FindStaticResource("ElementColorConverter")));
            layout.Children.Add(topBorder);

            var caption = new Label
            {
                Margin = new Thickness(5, 10)
            };
            caption.SetBinding(Label.TextProperty, new Binding("Caption"));
            caption.Style = (Style)FindStaticResource("LabelStyle");
            caption.SetBinding(Label.TextColorProperty,
                new Binding("CaptionColor", converter: (IValueConverter)FindStaticResource("ElementColorConverter")));
            // Values set directly on the label override any setters for the same properties in
            // LabelStyle.
            caption.FontSize = 18;
            caption.HorizontalTextAlignment = TextAlignment.Center;
            layout.Children.Add(caption);

            var bottomBorder = new BoxView
            {
                HeightRequest = 1
            };
            bottomBorder.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("BorderColor", converter: (IValueConverter)FindStaticResource("ElementColorConverter")));
            layout.Children.Add(bottomBorder);

            return layout;
        }

        private object FindStaticResource(string key)
        {
            // Checking the view's own dictionary first lets it shadow an application-wide key of
            // the same name.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
                return value;

            // Failing here makes a missing key surface while the template is built, instead of
            // passing null on as a converter or style.
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
