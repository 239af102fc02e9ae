/*
 * A ListView whose rows are built in code: the constructor installs a DataTemplate whose factory
 * creates a card made of an optional image, an info line, a bold title and an arrow, all bound to
 * properties of the row's item. Each cell is an outer grid with the card in a star row above a
 * one-unit separator row. The image column's width and the background colour are also bound, so
 * the layout follows the item.
 */
using System.ComponentModel;
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    [DesignTimeVisible(false)]
    public partial class CardListView : ListView
    {
        /// <summary>
        /// With RecycleElement, cells are reused for different items, so everything that varies per
        /// item has to come through bindings, as it does in this template.
        /// </summary>
        public CardListView() : base(ListViewCachingStrategy.RecycleElement)
        {
            // Because ItemTemplate is assigned afterwards, any template set by the XAML part would
            // be replaced.
            InitializeComponent();
            ItemTemplate = LoadDataTemplate();
            // Without uneven rows, the ListView would use its uniform row height instead of the
            // card's 78-unit request plus the 1-unit separator.
            HasUnevenRows = true;
        }

        /// <summary>
        /// The factory delegate runs for each cell the list creates, so each cell gets its own
        /// converter and view instances.
        /// </summary>
        private DataTemplate LoadDataTemplate() => new DataTemplate(() =>
        {
            var imageColumnWidthConverter = new Converters.LookupValueConverter
            {
                Items =
                {
                    new Converters.LookupValue<bool, double>
                    {
                        // 63 is the 48-unit image plus its 15-unit left margin; items without an
                        // image get a zero-width column, so the text column starts at the left.
                        Key = true, Value = 48 + 15
                    },
                    new Converters.LookupValue<bool, double>
                    {
                        Key = false, Value = 0
                    }
                }
            };

            var imageColumn = new ColumnDefinition();
            // The first column's width follows IsImageAvailable through the lookup above, for
            // example true gives 63.
            imageColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding(path: "IsImageAvailable", converter: imageColumnWidthConverter));

            // FFImageLoading keeps downloaded images in its cache for 30 days.
            var image = new CachedImage
            {
                CacheDuration = System.TimeSpan.FromDays(30),
                HeightRequest = 48, WidthRequest = 48,
                Margin = new Thickness(15, 0, 0, 0),
                HorizontalOptions = LayoutOptions.Start
            };
            image.SetBinding(CachedImage.SourceProperty, new Binding("Image"));
            image.SetBinding(CachedImage.AspectProperty, new Binding(path: "ImageFillMode", converter: new Converters.AspectConverter()));
            image.SetBinding(CachedImage.TransformationsProperty, new Binding(path: "UseRoundImage", converter: new Converters.ImageTransformationConverter()));
            // Visibility is driven by the same Image value as the source, through
            // NullToFalseConverter.
            image.SetBinding(VisualElement.IsVisibleProperty, new Binding(path: "Image", converter: new Converters.NullToFalseConverter()));

            var infoLabel = new Label
            {
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                Style = (Style) Application.Current.Resources["LabelStyle"],
                FontSize = 14
            };
            infoLabel.SetBinding(Label.TextProperty, new Binding("Info1"));
            infoLabel.SetBinding(Label.TextColorProperty, new Binding(path: "InfoTextColor", converter: new Converters.ElementColorConverter()));
            // The info line's visibility depends on its own text through TextVisibilityConverter,
            // so the title can sit alone in the vertically centred stack.
            infoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(path: "Info1", converter: new Converters.TextVisibilityConverter()));

            var titleLabel = new Label
            {
                Style = (Style) Application.Current.Resources["LabelStyle"],
                FontAttributes = FontAttributes.Bold,
                MaxLines = 1,
                FontSize = 16
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
            titleLabel.SetBinding(Label.TextColorProperty, new Binding(path: "TitleTextColor", converter: new Converters.ElementColorConverter()));

            var textStack = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Padding = new Thickness(15, 0),
                Spacing = 2,
                Children =
                {
                    infoLabel,
                    titleLabel
                }
            };

            // The arrow glyph comes from the font set by FunctionMenuIconLabelStyle.
            var arrowLabel = new Label
            {
                Text = "\uE913",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style) Application.Current.Resources["FunctionMenuIconLabelStyle"],
                FontSize = 14
            };
            // HasSubMenu is bound directly as a bool, so the arrow is shown only for items that
            // report a submenu.
            arrowLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasSubMenu"));

            // The 48-unit content height plus 15 top and bottom padding gives a 78-unit card.
            var cardGrid = new Grid
            {
                ColumnSpacing = 0,
                HeightRequest = 48 + 15 + 15,
                Padding = new Thickness(0, 15, 15, 15),
                ColumnDefinitions =
                {
                    imageColumn,
                    new ColumnDefinition(),
                    new ColumnDefinition
                    {
                        Width = (GridLength) new GridLengthTypeConverter().ConvertFromInvariantString("Auto")
                    },
                },
                Children =
                {
                    image,
                    { textStack, 1, 0 },
                    { arrowLabel, 2, 0 }
                }
            };

            // Row 0 takes the remaining height for the card and row 1 is a fixed one-unit line for
            // the separator.
            var grid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                Resources = new ResourceDictionary
                {
                    {
                        "ImageColumnWidth",
                        imageColumnWidthConverter
                    },
                },
                RowDefinitions =
                {
                    new RowDefinition{ Height = (GridLength) new GridLengthTypeConverter().ConvertFromInvariantString("*")},
                    new RowDefinition{ Height = (GridLength) new GridLengthTypeConverter().ConvertFromInvariantString("1") }
                },
                Padding = new Thickness(0),
                Children =
                {
                    cardGrid,
                    {
                        new BoxView
                        {
                            // This BoxView sits in column 0 of row 1 and draws the line between
                            // cards.
                            Style = (Style) Application.Current.Resources["ItemSeparatorStyle"]
                        },
                        0, 1
                    }
                }
            };
            // The colour is set on the outer grid, so it covers the whole cell.
            grid.SetBinding(VisualElement.BackgroundColorProperty, new Binding(path: "CardColor", converter: new Converters.ElementColorConverter()));

            // The grid is wrapped in a new ViewCell on each factory call.
            return new ViewCell
            {
                View = grid
            };
        });
    }
}
