/*
 * Builds the visual for each row of a card list. The constructor installs a data template whose
 * factory builds a new cell whenever the list asks for one. Each cell is a padded shadow container
 * around a three-column grid: a colored strip, a stack with a title and two info lines, and an
 * image. Every view is bound by property name to the row's item. Converters and the label style
 * are looked up by key each time a cell is built, first in the list's own resources and then in
 * the application's.
 */
using System;
using FFImageLoading.Forms;
using cyrolin.Core.Layouts;
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    public partial class CardListView : ListView
    {
        #region Constructor

        public CardListView()
        {
            InitializeComponent();
            // A factory-based template means CreateCardCell runs for every cell created, so no
            // views are shared between rows.
            ItemTemplate = new DataTemplate(CreateCardCell);
        }

        #endregion

        #region Template

        private object CreateCardCell()
        {
            // If a key is found nowhere, the value is null; a binding with a null converter passes
            // values through unchanged, and a null style leaves the default.
            var colorConverter = GetResource<IValueConverter>("ElementColorConverter");
            var thicknessConverter = GetResource<IValueConverter>("ElementThicknessConverter");
            var textVisibilityConverter = GetResource<IValueConverter>("TextVisibilityConverter");
            var aspectConverter = GetResource<IValueConverter>("AspectConverter");
            var nullToFalseConverter = GetResource<IValueConverter>("NullToFalseConverter");
            var labelStyle = GetResource<Style>("LabelStyle");

            var cell = new ViewCell();

            var container = new DropShadowContainer
            {
                Padding = new Thickness(5)
            };

            var grid = new Grid
            {
                ColumnSpacing = 0
            };
            grid.SetBinding(VisualElement.BackgroundColorProperty, "CardColor", converter: colorConverter);
            // The strip and image columns size to their content, and the middle column takes the
            // remaining width.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var categoryStrip = new BoxView();
            categoryStrip.SetBinding(VisualElement.BackgroundColorProperty, "CategoryColor", converter: colorConverter);
            categoryStrip.SetBinding(VisualElement.WidthRequestProperty, "CategoryWidth");
            grid.Children.Add(categoryStrip);

            var textStack = new StackLayout
            {
                Spacing = 0
            };
            Grid.SetColumn(textStack, 1);
            textStack.SetBinding(View.MarginProperty, "CardPadding", converter: thicknessConverter);

            var titleLabel = new Label();
            titleLabel.SetBinding(Label.TextProperty, "Title");
            titleLabel.SetBinding(Label.TextColorProperty, "TitleTextColor", converter: colorConverter);
            titleLabel.Style = labelStyle;
            // An explicit FontSize takes precedence over any font size set by the shared style.
            titleLabel.FontSize = 16;
            textStack.Children.Add(titleLabel);

            var info1Label = new Label();
            info1Label.SetBinding(Label.TextProperty, "Info1");
            info1Label.SetBinding(Label.TextColorProperty, "InfoTextColor", converter: colorConverter);
            info1Label.Style = labelStyle;
            info1Label.FontSize = 14;
            // The same Info1 value also drives visibility through the converter, and the stack's
            // zero spacing keeps hidden lines from leaving gaps.
            info1Label.SetBinding(VisualElement.IsVisibleProperty, "Info1", converter: textVisibilityConverter);
            textStack.Children.Add(info1Label);

            var info2Label = new Label();
            info2Label.SetBinding(Label.TextProperty, "Info2");
            info2Label.SetBinding(Label.TextColorProperty, "InfoTextColor", converter: colorConverter);
            info2Label.Style = labelStyle;
            info2Label.FontSize = 14;
            info2Label.SetBinding(VisualElement.IsVisibleProperty, "Info2", converter: textVisibilityConverter);
            textStack.Children.Add(info2Label);

            grid.Children.Add(textStack);

            var image = new CachedImage();
            Grid.SetColumn(image, 2);
            image.SetBinding(CachedImage.SourceProperty, "Image");
            // Downloaded images stay in the cache for 30 days.
            image.CacheDuration = TimeSpan.FromDays(30);
            image.SetBinding(CachedImage.AspectProperty, "ImageFillMode", converter: aspectConverter);
            image.SetBinding(VisualElement.WidthRequestProperty, "ImageWidth");
            // Image is bound twice, as the source and as the visibility flag, so items without an
            // image hide it and the auto-sized column collapses.
            image.SetBinding(VisualElement.IsVisibleProperty, "Image", converter: nullToFalseConverter);
            grid.Children.Add(image);

            container.Children.Add(grid);
            cell.View = container;
            return cell;
        }

        private T GetResource<T>(string key) where T : class
        {
            // Local resources win over application resources. A value of the wrong type yields
            // null through `as`, without falling back to the application.
            if (Resources != null && Resources.TryGetValue(key, out var localValue))
                return localValue as T;

            var application = Application.Current;
            if (application?.Resources != null && application.Resources.TryGetValue(key, out var appValue))
                return appValue as T;

            // Neither dictionary holds the key, so callers get null.
            return null;
        }

        #endregion
    }
}
