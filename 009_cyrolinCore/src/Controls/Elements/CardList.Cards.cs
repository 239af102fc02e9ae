/*
 * Builds the cards of the card list in code instead of XAML. Each builder returns a fresh view
 * tree per card, whose bindings are paths on the card's BindingContext such as CardColor, Title or
 * Image. Converters and styles are looked up by key through GetResource each time a card is built,
 * so those keys must exist by then.
 */
using System;
using FFImageLoading.Forms;
using cyrolin.Core.Controls.Editors.Container;
using cyrolin.Core.Converters;
using cyrolin.Core.Layouts;
using Xamarin.Forms;

namespace cyrolin.Core.Controls.Elements
{
    /// <summary>
    /// The default and the simple card of the card list, one view per card, as the card list
    /// template (CardList.2) asks for them. CardList.4 and CardList.10 hold the same cards as
    /// ListView item templates with constructors of their own; they stay out of the build.
    /// </summary>
    public partial class CardList
    {
        /// <summary>
        /// CardList.xaml names the container "root"; the card list template binds to it by this name.
        /// </summary>
        private ListContainer ListContainer => root;

        /// <summary>
        /// A category strip, the title and two info lines, and the picture on the right.
        /// </summary>
        private object CreateDefaultTemplate()
        {
            // Three columns: an Auto column for the category strip, a star column that takes the
            // remaining width for the text, and an Auto column for the picture.
            var grid = new Grid
            {
                ColumnSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition(),
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            grid.SetBinding(VisualElement.BackgroundColorProperty, new Binding("CardColor", converter: GetConverter("ElementColorConverter")));

            var categoryBox = new BoxView();
            categoryBox.SetBinding(VisualElement.BackgroundColorProperty, new Binding("CategoryColor", converter: GetConverter("ElementColorConverter")));
            // The strip's width comes from CategoryWidth, and the Auto column follows it.
            categoryBox.SetBinding(VisualElement.WidthRequestProperty, new Binding("CategoryWidth"));
            grid.Children.Add(categoryBox);

            var textStack = new StackLayout { Spacing = 0 };
            Grid.SetColumn(textStack, 1);
            // CardPadding becomes the margin of the text only, so the strip and the picture stay
            // at the card's edges.
            textStack.SetBinding(View.MarginProperty, new Binding("CardPadding", converter: GetConverter("ElementThicknessConverter")));
            textStack.Children.Add(CreateCardLabel("Title", "TitleTextColor", 16));
            var info1Label = CreateCardLabel("Info1", "InfoTextColor", 14);
            // Each info line's visibility is bound to its own text through
            // TextVisibilityConverter, so text and visibility come from one property.
            info1Label.SetBinding(VisualElement.IsVisibleProperty, new Binding("Info1", converter: GetConverter("TextVisibilityConverter")));
            textStack.Children.Add(info1Label);
            var info2Label = CreateCardLabel("Info2", "InfoTextColor", 14);
            info2Label.SetBinding(VisualElement.IsVisibleProperty, new Binding("Info2", converter: GetConverter("TextVisibilityConverter")));
            textStack.Children.Add(info2Label);
            grid.Children.Add(textStack);

            // CacheDuration keeps the loaded image in FFImageLoading's cache for 30 days.
            var image = new CachedImage { CacheDuration = TimeSpan.FromDays(30) };
            Grid.SetColumn(image, 2);
            image.SetBinding(CachedImage.SourceProperty, new Binding("Image"));
            image.SetBinding(CachedImage.AspectProperty, new Binding("ImageFillMode", converter: GetConverter("AspectConverter")));
            image.SetBinding(VisualElement.WidthRequestProperty, new Binding("ImageWidth"));
            // Visibility is bound to the same Image value as the source, through
            // NullToFalseConverter.
            image.SetBinding(VisualElement.IsVisibleProperty, new Binding("Image", converter: GetConverter("NullToFalseConverter")));
            grid.Children.Add(image);

            var container = new DropShadowContainer { Padding = new Thickness(5) };
            container.Children.Add(grid);
            return container;
        }

        /// <summary>
        /// A 48 by 48 picture (its column is 63 wide, or 0 when the card has none), the first info
        /// line above the bold title, the sub-menu arrow and a separator.
        /// </summary>
        private object CreateSimpleTemplate()
        {
            var imageColumn = new ColumnDefinition();
            // IsImageAvailable picks the first column's width through a lookup. True gives 63,
            // which is the 48-wide picture plus its 15 left margin. False gives 0, so the text
            // starts at the card's left edge with only its own 15 padding.
            imageColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("IsImageAvailable", converter: new LookupValueConverter
            {
                Items = { new LookupValue<bool, double> { Key = true, Value = 63 }, new LookupValue<bool, double> { Key = false, Value = 0 } }
            }));
            var grid = new Grid
            {
                ColumnSpacing = 0,
                ColumnDefinitions = { imageColumn, new ColumnDefinition(), new ColumnDefinition { Width = GridLength.Auto } }
            };
            grid.SetBinding(VisualElement.BackgroundColorProperty, new Binding("CardColor", converter: GetConverter("ElementColorConverter")));

            // With its 15 top and bottom margins, the picture asks for 48 + 15 + 15 = 78 units of
            // height whenever it is shown.
            var image = new CachedImage
            {
                CacheDuration = TimeSpan.FromDays(30),
                HeightRequest = 48,
                WidthRequest = 48,
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(15, 15, 0, 15)
            };
            image.SetBinding(CachedImage.SourceProperty, new Binding("Image"));
            image.SetBinding(CachedImage.AspectProperty, new Binding("ImageFillMode", converter: GetConverter("AspectConverter")));
            // ImageTransformationConverter turns UseRoundImage into the image's Transformations.
            image.SetBinding(CachedImage.TransformationsProperty, new Binding("UseRoundImage", converter: GetConverter("ImageTransformationConverter")));
            image.SetBinding(VisualElement.IsVisibleProperty, new Binding("Image", converter: GetConverter("NullToFalseConverter")));
            grid.Children.Add(image);

            var infoStack = new StackLayout { VerticalOptions = LayoutOptions.CenterAndExpand, Padding = new Thickness(15, 0), Spacing = 2 };
            Grid.SetColumn(infoStack, 1);
            var infoLabel = CreateCardLabel("Info1", "InfoTextColor", 14);
            // The info line keeps to one line and cuts off its end. The bold title below it is
            // also limited to one line, with no truncation mode set here.
            infoLabel.MaxLines = 1;
            infoLabel.LineBreakMode = LineBreakMode.TailTruncation;
            infoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Info1", converter: GetConverter("TextVisibilityConverter")));
            infoStack.Children.Add(infoLabel);
            var titleLabel = CreateCardLabel("Title", "TitleTextColor", 16);
            titleLabel.FontAttributes = FontAttributes.Bold;
            titleLabel.MaxLines = 1;
            infoStack.Children.Add(titleLabel);
            grid.Children.Add(infoStack);

            // FontSize is set locally, which takes precedence over any font size in
            // FunctionMenuIconLabelStyle. The glyph is drawn in whatever font that style gives.
            var actionLabel = new Label
            {
                WidthRequest = 50,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "\uE913",
                Style = (Style)GetResource("FunctionMenuIconLabelStyle"),
                FontSize = 14
            };
            // Shown only when HasSubMenu is true; it fills the Auto third column at 50 wide.
            actionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasSubMenu"));
            Grid.SetColumn(actionLabel, 2);
            grid.Children.Add(actionLabel);

            // Spans all three columns and sits at the bottom of the row, 1 unit above the grid's
            // lower edge.
            var separator = new BoxView { Margin = new Thickness(0, 0, 0, 1), VerticalOptions = LayoutOptions.End, Style = (Style)GetResource("ItemSeparatorStyle") };
            Grid.SetColumnSpan(separator, 3);
            grid.Children.Add(separator);
            return grid;
        }

        private Label CreateCardLabel(string textPath, string colorPath, double fontSize)
        {
            // The explicit FontSize overrides any size from LabelStyle, since local values take
            // precedence over style setters.
            var label = new Label { Style = (Style)GetResource("LabelStyle"), FontSize = fontSize };
            label.SetBinding(Label.TextProperty, new Binding(textPath));
            // Text and colour are both paths on the card's BindingContext, and the colour passes
            // through ElementColorConverter.
            label.SetBinding(Label.TextColorProperty, new Binding(colorPath, converter: GetConverter("ElementColorConverter")));
            return label;
        }

        /// <summary>
        /// A resource under the key that is not an IValueConverter makes the cast throw.
        /// </summary>
        private IValueConverter GetConverter(string key) => (IValueConverter)GetResource(key);

        /// <summary>
        /// The card list's own resources first, then the application's; a key in neither throws.
        /// </summary>
        private object GetResource(string key) =>
            Resources != null && Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];
    }
}
