/*
 * Builds in code the card view that a CardList shows for each item: a padded drop-shadow container
 * around a three-column grid, with a category bar in the first column and a stack in the second
 * holding a title, a cached image and two info labels. Every value that varies per item comes from
 * a binding against the item's binding context, and several of those bindings pass through
 * converters looked up by key. CreateHeroImageTemplate passes the list itself as the only parent,
 * so resources defined on the list win over application resources in FindResource.
 */
using System;
using FFImageLoading.Forms;
using cyrolin.Core.Layouts;
using Xamarin.Forms;

namespace cyrolin.Core.Controls.Elements;

public partial class CardList : cyrolin.Core.Controls.Editors.Container.ListContainer
{
    private object CreateHeroImageTemplate()
    {
        // The template object lives only for this call; the caller gets back the root view, typed
        // as object.
        return new HeroImageTemplateScope.ItemTemplate { parentValues = new object[] { this } }.LoadDataTemplate();
    }

    private sealed partial class HeroImageTemplateScope
    {
        internal sealed partial class ItemTemplate
        {
            /// <summary>
            /// Searched in array order before application resources; when null, only application
            /// resources are consulted.
            /// </summary>
            internal object[] parentValues;

            /// <summary>
            /// Each call builds a fresh, unshared view tree, and every FindResource lookup runs
            /// now, so a missing resource key throws while building rather than when data is bound.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var cardContainer = new DropShadowContainer
                {
                    Padding = new Thickness(5)
                };

                var cardGrid = new Grid();
                cardGrid.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("CardColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
                cardGrid.ColumnSpacing = 0;
                cardGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                cardGrid.ColumnDefinitions.Add(new ColumnDefinition());
                // No child is assigned to this third column.
                cardGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var categoryBar = new BoxView();
                categoryBar.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("CategoryColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
                categoryBar.SetBinding(VisualElement.WidthRequestProperty, new Binding("CategoryWidth"));
                // With no Grid.SetColumn call the bar stays in column 0, whose Auto width follows
                // the bound CategoryWidth.
                cardGrid.Children.Add(categoryBar);

                var contentStack = new StackLayout();
                // The middle column has no fixed width, so it takes the space left after the two
                // Auto columns.
                Grid.SetColumn(contentStack, 1);
                contentStack.Spacing = 0;
                contentStack.SetBinding(View.MarginProperty,
                    new Binding("CardPadding", converter: (IValueConverter)FindResource("ElementThicknessConverter")));

                var titleLabel = new Label();
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                titleLabel.SetBinding(Label.TextColorProperty,
                    new Binding("TitleTextColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
                titleLabel.Style = (Style)FindResource("LabelStyle");
                titleLabel.FontSize = 16;
                contentStack.Children.Add(titleLabel);

                var cardImage = new CachedImage();
                cardImage.SetBinding(CachedImage.SourceProperty, new Binding("Image"));
                // Downloaded images stay in the cache for 30 days.
                cardImage.CacheDuration = TimeSpan.FromDays(30);
                cardImage.SetBinding(CachedImage.AspectProperty,
                    new Binding("ImageFillMode", converter: (IValueConverter)FindResource("AspectConverter")));
                cardImage.Margin = new Thickness(0, 5);
                // Start keeps the image at the left edge instead of stretching it across the
                // column.
                cardImage.HorizontalOptions = LayoutOptions.Start;
                cardImage.SetBinding(VisualElement.HeightRequestProperty, new Binding("ImageHeight"));
                cardImage.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Image", converter: (IValueConverter)FindResource("NullToFalseConverter")));
                contentStack.Children.Add(cardImage);

                var firstInfoLabel = new Label();
                firstInfoLabel.SetBinding(Label.TextProperty, new Binding("Info1"));
                firstInfoLabel.SetBinding(Label.TextColorProperty,
                    new Binding("InfoTextColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
                firstInfoLabel.Style = (Style)FindResource("LabelStyle");
                firstInfoLabel.FontSize = 14;
                // Each info label's visibility is derived from its own text, so the two labels
                // show or hide independently of each other.
                firstInfoLabel.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Info1", converter: (IValueConverter)FindResource("TextVisibilityConverter")));
                contentStack.Children.Add(firstInfoLabel);

                var secondInfoLabel = new Label();
                secondInfoLabel.SetBinding(Label.TextProperty, new Binding("Info2"));
                secondInfoLabel.SetBinding(Label.TextColorProperty,
                    new Binding("InfoTextColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
                secondInfoLabel.Style = (Style)FindResource("LabelStyle");
                secondInfoLabel.FontSize = 14;
                secondInfoLabel.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("Info2", converter: (IValueConverter)FindResource("TextVisibilityConverter")));
                contentStack.Children.Add(secondInfoLabel);

                // The stack is added only after its children are built; its column was already set
                // to 1 above.
                cardGrid.Children.Add(contentStack);
                cardContainer.Children.Add(cardGrid);
                return cardContainer;
            }

            /// <summary>
            /// Returns the first match, trying parents in order and skipping any parent that is not
            /// a VisualElement or has no Resources, then Application.Current.Resources. For
            /// example, with parentValues = { list }, a key defined on both the list and the
            /// application resolves to the list's value.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element
                            && element.Resources != null
                            && element.Resources.TryGetValue(key, out var value))
                        {
                            return value;
                        }
                    }
                }

                if (Application.Current != null
                    && Application.Current.Resources != null
                    && Application.Current.Resources.TryGetValue(key, out var applicationValue))
                {
                    return applicationValue;
                }

                // Reached when neither the parents nor the application define the key.
                throw new InvalidOperationException($"StaticResource not found for key {key}");
            }
        }
    }
}
