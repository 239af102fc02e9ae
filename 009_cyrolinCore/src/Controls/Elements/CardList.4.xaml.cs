/*
 * Builds a vertical card list whose item template is made entirely in code. Each card is a
 * drop-shadow container holding a three-column grid: a colored category strip, a stack of a title
 * and two info labels, and a cached image. Every visual property binds to a named property on the
 * item's binding context. Converters and styles are looked up by key, first in this control's own
 * resources and then in the application's.
 */
using System.Diagnostics.CodeAnalysis;
using FFImageLoading.Forms;
using cyrolin.Core.Controls.Editors.Container;
using cyrolin.Core.Layouts;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [ExcludeFromCodeCoverage]
    public partial class CardList : ListContainer
    {
        public CardList(): base()
        {
            InitializeComponent();

            BackgroundColor = Color.White;
            Orientation = StackOrientation.Vertical;
            // The template is set last, after the color and orientation, so each item built from
            // it uses this control's GetResource lookups.
            ItemTemplate = LoadDataTemplate();
        }

        private DataTemplate LoadDataTemplate()
        {
            // This factory runs once for each item view created, so each card gets its own grid,
            // labels and image, and the resource lookups below repeat for every item.
            return new DataTemplate(() =>
            {
                var container = new DropShadowContainer
                {
                    Padding = new Thickness(5)
                };

                var grid = new Grid
                {
                    ColumnSpacing = 0,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition
                        {
                            // The two outer columns are Auto and the middle one is star-sized, so
                            // the text takes whatever width the strip and image leave. For
                            // example, a 300-wide grid with a 5-wide strip and a 60-wide image
                            // leaves 235 for the text.
                            Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")
                        },
                        new ColumnDefinition(),
                        new ColumnDefinition
                        {
                            Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto")
                        }
                    }
                };
                grid.SetBinding(VisualElement.BackgroundColorProperty, new Binding("CardColor", converter: (IValueConverter)GetResource("ElementColorConverter")));

                var categoryBox = new BoxView();
                categoryBox.SetBinding(VisualElement.BackgroundColorProperty, new Binding("CategoryColor", converter: (IValueConverter)GetResource("ElementColorConverter")));
                // The strip sits in column 0 by default, and CategoryWidth alone sets its width in
                // that Auto column.
                categoryBox.SetBinding(VisualElement.WidthRequestProperty, new Binding("CategoryWidth"));
                grid.Children.Add(categoryBox);

                var textStack = new StackLayout
                {
                    Spacing = 0
                };
                Grid.SetColumn(textStack, 1);
                // CardPadding reaches the text stack as a margin through the thickness converter,
                // so it pads the text but not the strip or image.
                textStack.SetBinding(View.MarginProperty, new Binding("CardPadding", converter: (IValueConverter)GetResource("ElementThicknessConverter")));

                var titleLabel = new Label();
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                titleLabel.SetBinding(Label.TextColorProperty, new Binding("TitleTextColor", converter: (IValueConverter)GetResource("ElementColorConverter")));
                titleLabel.Style = (Style)GetResource("LabelStyle");
                titleLabel.FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("16");
                textStack.Children.Add(titleLabel);

                var info1Label = new Label();
                info1Label.SetBinding(Label.TextProperty, new Binding("Info1"));
                info1Label.SetBinding(Label.TextColorProperty, new Binding("InfoTextColor", converter: (IValueConverter)GetResource("ElementColorConverter")));
                info1Label.Style = (Style)GetResource("LabelStyle");
                info1Label.FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("14");
                // Visibility is bound to the same Info1 value as the text, so the converter
                // decides from the text whether the line shows. With Spacing 0, a hidden line
                // leaves no gap.
                info1Label.SetBinding(VisualElement.IsVisibleProperty, new Binding("Info1", converter: (IValueConverter)GetResource("TextVisibilityConverter")));
                textStack.Children.Add(info1Label);

                var info2Label = new Label();
                info2Label.SetBinding(Label.TextProperty, new Binding("Info2"));
                info2Label.SetBinding(Label.TextColorProperty, new Binding("InfoTextColor", converter: (IValueConverter)GetResource("ElementColorConverter")));
                info2Label.Style = (Style)GetResource("LabelStyle");
                info2Label.FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("14");
                info2Label.SetBinding(VisualElement.IsVisibleProperty, new Binding("Info2", converter: (IValueConverter)GetResource("TextVisibilityConverter")));
                textStack.Children.Add(info2Label);

                grid.Children.Add(textStack);

                var image = new CachedImage();
                Grid.SetColumn(image, 2);
                image.SetBinding(CachedImage.SourceProperty, new Binding("Image"));
                // Images downloaded for cards are kept in the FFImageLoading cache for 30 days.
                image.CacheDuration = System.TimeSpan.FromDays(30);
                image.SetBinding(CachedImage.AspectProperty, new Binding("ImageFillMode", converter: (IValueConverter)GetResource("AspectConverter")));
                image.SetBinding(VisualElement.WidthRequestProperty, new Binding("ImageWidth"));
                // When the converter hides the image, the Auto column holds no visible child and
                // the text column can widen.
                image.SetBinding(VisualElement.IsVisibleProperty, new Binding("Image", converter: (IValueConverter)GetResource("NullToFalseConverter")));
                grid.Children.Add(image);

                container.Children.Add(grid);
                return container;
            });
        }

        /// <summary>
        /// Local resources take precedence, so a key defined on this control overrides one with the
        /// same name at the application level.
        /// </summary>
        private object GetResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // This runs only when the control has no resources or none under this key, and it
            // relies on Application.Current being set.
            return Application.Current.Resources[key];
        }
    }
}
