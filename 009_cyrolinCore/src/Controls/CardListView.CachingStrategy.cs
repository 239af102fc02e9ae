/*
 * Builds the card-style row template for a list view whose caching strategy is fixed at
 * construction. The constructor creates a subject of integers and then installs the item template.
 * The template's factory binds every visual to a property of the row's item and takes its
 * converters and label style from this control's Resources. Each card layers text over an image,
 * with a colored strip in the left column, inside a drop-shadow container.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardListView : ListView {

        #region Properties
        Subject<int> itemTreshold;
        #endregion

        #region Constructors
        /// <summary>
        /// Protected, so only derived types choose the caching strategy; ListView accepts it only
        /// through its base constructor, which is why it is passed on here rather than set
        /// afterwards.
        /// </summary>
        protected CardListView(ListViewCachingStrategy cachingStrategy) : base(cachingStrategy) {
            itemTreshold = new Subject<int>();

            LoadDataTemplate();
        }
        #endregion

        #region Templates
        private void LoadDataTemplate() {
            // The lambda runs once for each cell the list creates, not once here. The Resources
            // lookups below therefore happen at cell creation, and every key they name must be
            // present by then.
            this.ItemTemplate = new DataTemplate(() => {
                var image = new FFImageLoading.Forms.CachedImage {
                    CacheDuration = System.TimeSpan.FromDays(30),
                };
                image.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, new Binding("Image"));
                image.SetBinding(FFImageLoading.Forms.CachedImage.AspectProperty, new Binding("ImageFillMode", converter: (IValueConverter)Resources["AspectConverter"]));
                // Shows or hides the image through NullToFalseConverter, using the same Image path
                // as the source binding.
                image.SetBinding(VisualElement.IsVisibleProperty, new Binding("Image", converter: (IValueConverter)Resources["NullToFalseConverter"]));

                var imageLayout = new Layouts.NoExpandLayout {
                    Children = {
                        image,
                    },
                };
                // Spanning both columns, and being added to the grid first, places the image
                // beneath the category strip and the text.
                Grid.SetColumnSpan(imageLayout, 2);

                var categoryBox = new BoxView();
                categoryBox.SetBinding(VisualElement.BackgroundColorProperty, new Binding("CategoryColor", converter: (IValueConverter)Resources["ElementColorConverter"]));
                // The strip sits in the Auto column, so the width requested through CategoryWidth
                // sets how wide that column becomes and how far right the text starts.
                categoryBox.SetBinding(VisualElement.WidthRequestProperty, new Binding("CategoryWidth"));

                var titleLabel = new Label {
                    Style = (Style)Resources["LabelStyle"],
                    FontSize = 16,
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                titleLabel.SetBinding(Label.TextColorProperty, new Binding("TitleTextColor", converter: (IValueConverter)Resources["ElementColorConverter"]));

                var info1Label = new Label {
                    Style = (Style)Resources["LabelStyle"],
                    FontSize = 14,
                };
                info1Label.SetBinding(Label.TextProperty, new Binding("Info1"));
                info1Label.SetBinding(Label.TextColorProperty, new Binding("InfoTextColor", converter: (IValueConverter)Resources["ElementColorConverter"]));
                // Each info line is shown or hidden by TextVisibilityConverter, applied to that
                // line's own text.
                info1Label.SetBinding(VisualElement.IsVisibleProperty, new Binding("Info1", converter: (IValueConverter)Resources["TextVisibilityConverter"]));

                var info2Label = new Label {
                    Style = (Style)Resources["LabelStyle"],
                    FontSize = 14,
                };
                info2Label.SetBinding(Label.TextProperty, new Binding("Info2"));
                info2Label.SetBinding(Label.TextColorProperty, new Binding("InfoTextColor", converter: (IValueConverter)Resources["ElementColorConverter"]));
                info2Label.SetBinding(VisualElement.IsVisibleProperty, new Binding("Info2", converter: (IValueConverter)Resources["TextVisibilityConverter"]));

                var textLayout = new StackLayout {
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0,
                    Children = {
                        titleLabel,
                        info1Label,
                        info2Label,
                    },
                };
                Grid.SetColumn(textLayout, 1);
                // CardPadding is converted to a Thickness and applied as the text's margin, which
                // insets it within column 1.
                textLayout.SetBinding(View.MarginProperty, new Binding("CardPadding", converter: (IValueConverter)Resources["ElementThicknessConverter"]));

                var grid = new Grid {
                    ColumnSpacing = 0,
                    ColumnDefinitions = {
                        new ColumnDefinition {
                            Width = GridLength.Auto
                        },
                        new ColumnDefinition {
                            Width = GridLength.Star,
                        },
                    },
                    Children = {
                        imageLayout,
                        categoryBox,
                        textLayout,
                    },
                };
                // The card background is bound to the same CategoryColor path as the strip.
                grid.SetBinding(VisualElement.BackgroundColorProperty, new Binding("CategoryColor", converter: (IValueConverter)Resources["ElementColorConverter"]));

                // Each item becomes a ViewCell whose DropShadowContainer pads the grid by 5 on
                // every side.
                return new ViewCell() {
                    View = new Layouts.DropShadowContainer {
                        Padding = 5,
                        Children = {
                            grid,
                        },
                    },
                };
            });
        }
        #endregion
    }
}
