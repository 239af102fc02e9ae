/*
 * Builds the hub page's empty-state panel: an icon above a translated italic caption, inside a
 * padded grid, wrapped in an outer stack whose visibility and height both follow the bound
 * ShouldShowEmptyView value.
 */
using Xamarin.Forms;
using cyrolin.Core.Extensions;
using cyrolin.Core.Converters;

namespace cyrolin.Core.Views.PageViews {

    public partial class HubPage : ContentView {

        private StackLayout PrapareEmptyContentView() {
            StackLayout ViewEmpty = new StackLayout();
            Grid gridViewEmpty = new Grid() {
                Padding = new Thickness(30),
            };
            // This stack is vertical by default, so the icon sits above the caption.
            StackLayout layoutViewEmpty = new StackLayout();

            //#################################### icon ####################################
            Image iconEmptyContent = new Image() {
                Source = "robot_nocontent.png".Image(),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = 200
            };
            //#################################### icon ####################################
            layoutViewEmpty.Children.Add(iconEmptyContent);

            //#################################### title ####################################
            Label lblViewEmptyText = new Label() {
                Text = "ViewEmpty".Translate(),
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)Application.Current.Resources["LabelStyle"],
                TextColor = Color.FromHex("#B8C9D0"),
                FontSize = 18,
                FontAttributes = FontAttributes.Italic
            };
            //#################################### title ####################################
            layoutViewEmpty.Children.Add(lblViewEmptyText);



            gridViewEmpty.Children.Add(layoutViewEmpty);
            // Neither binding sets a source, so ShouldShowEmptyView is read from whatever binding
            // context this stack receives, such as one inherited from the page.
            ViewEmpty.SetBinding(IsVisibleProperty, new Binding("ShouldShowEmptyView"));
            // The same flag also passes through the converter found under the
            // FooterHeightConverter key, so the height request changes whenever the flag does.
            ViewEmpty.SetBinding(HeightRequestProperty, new Binding("ShouldShowEmptyView", converter: (IValueConverter)FindResource("FooterHeightConverter")));
            ViewEmpty.Children.Add(gridViewEmpty);

            return ViewEmpty;
        }

    }
}
