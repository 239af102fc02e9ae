/*
 * Renders each item of a list container as a card row whose layout is built in code rather than
 * XAML. The constructor installs a DataTemplate whose factory builds a fresh three-column grid for
 * every item: image, a two-line text stack, and an action icon, with a separator across the
 * bottom. Every visual property is bound to a property of the item, often through a converter or
 * style fetched by key. Keys are looked up first in this control's own resources and then in the
 * application's, each time a row is built.
 */
using System;
using FFImageLoading.Forms;
using cyrolin.Core.Controls.Editors.Container;
using cyrolin.Core.Converters;
using cyrolin.Core.DTO.Element;
using cyrolin.Core.Enums.Element;
using cyrolin.Core.Helpers;
using cyrolin.Core.Util;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Elements
{
    public partial class CardList : ListContainer
    {
        public CardList()
        {
            // This runs before the template is assigned, so resources declared in the XAML are
            // already present when rows start resolving keys through FindResource.
            InitializeComponent();

            ItemTemplate = LoadDataTemplate();
        }

        /// <summary>
        /// Lookup checks this control's resources before the application-wide dictionary, so a
        /// local entry overrides a global one with the same key. A key found in neither gives null,
        /// and the casting callers then pass a null converter or style on unchanged.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        private DataTemplate LoadDataTemplate()
        {
            // The lambda runs once per realised row, so every row gets its own grid, converter
            // instance and bindings.
            return new DataTemplate(() =>
            {
                Grid grid;

                // The width of 63 equals the 48-unit image plus its 15-unit left margin. So a row
                // whose IsImageAvailable is false collapses the first column to 0, and the text
                // starts at the left edge.
                LookupValueConverter imageColumnWidthConverter = new LookupValueConverter
                {
                    Items = { new LookupValue<bool, double> { Key = true, Value = 63 },
                              new LookupValue<bool, double> { Key = false, Value = 0 }
                    }
                };

                var imageColumn = new ColumnDefinition();
                // Column width follows IsImageAvailable, while the image's own visibility follows
                // the Image value. The two are driven by separate item properties.
                imageColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding("IsImageAvailable", converter: imageColumnWidthConverter));

                grid = new Grid
                {
                    Resources = new ResourceDictionary { { "ImageColumnWidth", imageColumnWidthConverter } },
                    ColumnSpacing = 0,
                    ColumnDefinitions =
                    {
                        imageColumn,
                        new ColumnDefinition(),
                        new ColumnDefinition{ Width = GridLength.Auto }
                    }
                };
                // The row background comes from CardColor through the shared
                // ElementColorConverter. The two label text colours use the same converter.
                grid.SetBinding(VisualElement.BackgroundColorProperty, new Binding("CardColor", converter: (IValueConverter)FindResource("ElementColorConverter")));

                // image -------------------------------------

                var image = new CachedImage
                {
                    CacheDuration = TimeSpan.FromDays(30),
                    HeightRequest = 48,
                    WidthRequest = 48,
                    HorizontalOptions = LayoutOptions.Start,
                    Margin = new Thickness(15, 15, 0, 15)
                };
                image.SetBinding(CachedImage.SourceProperty, new Binding("Image"));
                image.SetBinding(CachedImage.AspectProperty, new Binding("ImageFillMode", converter: (IValueConverter)FindResource("AspectConverter")));
                image.SetBinding(CachedImage.TransformationsProperty, new Binding("UseRoundImage", converter: (IValueConverter)FindResource("ImageTransformationConverter")));
                // Whether the image shows depends on the Image value itself, passed through the
                // NullToFalseConverter resource.
                image.SetBinding(VisualElement.IsVisibleProperty, new Binding("Image", converter: (IValueConverter)FindResource("NullToFalseConverter")));
                grid.Children.Add(image);

                // 2-line info -------------------------------------


                var infoStackLayout = new StackLayout
                {                    
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Padding = new Thickness(15, 0),
                    Spacing = 2
                };
                // Column 1 is the unsized middle column, which takes the space left over after the
                // image column and the auto-width action column.
                Grid.SetColumn(infoStackLayout, 1);

                var infoLabel = new Label
                {
                    MaxLines = 1,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Style = (Style)FindResource("LabelStyle"),
                    FontSize = 14
                };
                infoLabel.SetBinding(Label.TextProperty, new Binding("Info1"));
                infoLabel.SetBinding(Label.TextColorProperty, new Binding("InfoTextColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
                // The info line's visibility is decided by the TextVisibilityConverter resource
                // from the Info1 text. The title below has no visibility binding and always
                // occupies its line.
                infoLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("Info1", converter: (IValueConverter)FindResource("TextVisibilityConverter")));
                infoStackLayout.Children.Add(infoLabel);

                var titleLabel = new Label
                {
                    Style = (Style)FindResource("LabelStyle"),
                    FontAttributes = FontAttributes.Bold,
                    MaxLines = 1,
                    FontSize = 16
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                titleLabel.SetBinding(Label.TextColorProperty, new Binding("TitleTextColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
                infoStackLayout.Children.Add(titleLabel);

                grid.Children.Add(infoStackLayout);

                // action --------------------------

                var actionLabel = new Label
                {
                    WidthRequest = 50,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = "\uE913",
                    Style = (Style)FindResource("FunctionMenuIconLabelStyle"),
                    FontSize = 14
                };
                // The icon glyph is fixed text. Only its visibility changes, following the item's
                // HasSubMenu flag.
                actionLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasSubMenu"));
                Grid.SetColumn(actionLabel, 2);
                grid.Children.Add(actionLabel);
                // --------------------------
                // separator
                // --------------------------
                var separator = new BoxView
                {
                    Margin = new Thickness(0, 0, 0, 1),
                    VerticalOptions = LayoutOptions.End,
                    Style = (Style)FindResource("ItemSeparatorStyle")
                };
                // Spanning all three columns lets the separator run the full row width even when
                // the image column has collapsed to 0.
                Grid.SetColumnSpan(separator, 3);
                grid.Children.Add(separator);

                return grid;
            });

        }

    }
}
