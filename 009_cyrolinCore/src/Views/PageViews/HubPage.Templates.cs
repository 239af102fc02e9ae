/*
 * Builds the hub page's header in code as a three-row grid. The first row's height follows the
 * titleBar element, the middle row holds a cached header image with the title, an optional
 * last-update line and an optional author message, and the last row holds the apps section header
 * and a separator. Most colors, margins and visibility are bound to properties of the inherited
 * binding context. Each binding uses a converter looked up by key, first in the view's own
 * resources and then in the application's. Localized label text is resolved once while the header
 * is built and set as a plain string, not bound.
 */
using System;
using System.ComponentModel;
using FFImageLoading.Forms;
using NorneDex.Native.Configuration.Ioc;
using cyrolin.Core.MarkupExtensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.PageViews
{
    public partial class HubPage : ContentView
    {
        #region Templates

        Grid CreateHeaderTemplate()
        {
            var headerGrid = new Grid { RowSpacing = 0 };

            // Rows: title bar height, content, section header
            var titleBarRow = new RowDefinition { BindingContext = titleBar };
            // The row gets titleBar as its own binding context, so "Height" is read from the
            // titleBar element rather than from the page's view model; this keeps the top row
            // exactly as tall as the title bar drawn above it.
            titleBarRow.SetBinding(RowDefinition.HeightProperty, new Binding("Height", converter: GetConverter("NonNegativeDoubleConverter")));
            headerGrid.RowDefinitions.Add(titleBarRow);
            // The star row takes whatever height is left after the title-bar row and the fixed
            // 50-unit section-header row.
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = 50 });

            // Header image
            var headerImage = new CachedImage
            {
                CacheDuration = TimeSpan.FromDays(30),
                Aspect = Aspect.AspectFill
            };
            headerImage.SetBinding(CachedImage.SourceProperty, "HeaderImage");
            // Spanning rows 0 and 1 puts the image behind both the title-bar area and the sub
            // title bar; subTitleBar is added to row 1 later, so it is drawn over the image's
            // lower part.
            Grid.SetRowSpan(headerImage, 2);
            headerGrid.Children.Add(headerImage);

            // Sub title bar
            var subTitleBar = new StackLayout
            {
                Spacing = 0,
                AutomationId = "HubSubTitleBar"
            };
            Grid.SetRow(subTitleBar, 1);
            // The background color comes from the bound secondary title-bar color, so a
            // translucent value lets the image show through.
            subTitleBar.SetBinding(VisualElement.BackgroundColorProperty, new Binding("TitleBarBackgroundColorSecondary", converter: GetConverter("ElementColorConverter")));

            var titleLabel = new Label
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                MaxLines = 2,
                LineBreakMode = LineBreakMode.TailTruncation,
                FontAttributes = FontAttributes.Bold,
                FontSize = 36
            };
            titleLabel.SetBinding(View.MarginProperty, new Binding("TitleMargin", converter: GetConverter("ElementThicknessConverter")));
            titleLabel.SetBinding(Label.TextProperty, "Title");
            titleLabel.SetBinding(Label.TextColorProperty, new Binding("TitleBarForegroundColorSecondary", converter: GetConverter("ElementColorConverter")));
            subTitleBar.Children.Add(titleLabel);

            var infoPanel = new StackLayout { Spacing = 0 };

            // Last update info
            var lastUpdateGrid = new Grid();
            // The whole last-update block, including its divider line, is hidden when
            // LastUpdateInfo converts to false.
            lastUpdateGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("LastUpdateInfo", converter: GetConverter("NullToFalseConverter")));

            // This 1-unit, 20%-opaque white line shares the grid cell with the label below and
            // sits at its top edge, working as a divider above the update text.
            lastUpdateGrid.Children.Add(new BoxView
            {
                HeightRequest = 1,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.White,
                Opacity = 0.2
            });

            var lastUpdateLabel = new Label
            {
                Opacity = 0.5,
                FontSize = 12,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(0, 18)
            };
            lastUpdateLabel.SetBinding(Label.TextProperty, "LastUpdateInfo");
            lastUpdateLabel.SetBinding(Label.TextColorProperty, new Binding("TitleBarForegroundColor", converter: GetConverter("ElementColorConverter")));
            lastUpdateGrid.Children.Add(lastUpdateLabel);

            infoPanel.Children.Add(lastUpdateGrid);

            // Author message
            var descriptionGrid = new Grid();
            // Visibility is driven by the Description text itself, so the dark backdrop and the
            // header label vanish together with the message.
            descriptionGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("Description", converter: GetConverter("TextVisibilityConverter")));

            // This black 40%-opaque box fills the cell and is added before descriptionPanel, so it
            // lies under the message text and darkens the header image behind it.
            descriptionGrid.Children.Add(new BoxView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Black,
                Opacity = 0.4
            });

            var descriptionPanel = new StackLayout
            {
                Padding = new Thickness(36, 10, 22, 10),
                Spacing = 0
            };

            var descriptionHeaderLabel = new Label
            {
                Text = Translate("AuthorMessageHeader"),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                FontSize = 12,
                FontAttributes = FontAttributes.Bold
            };
            descriptionHeaderLabel.SetBinding(Label.TextColorProperty, new Binding("DescriptionTextColor", converter: GetConverter("ElementColorConverter")));
            descriptionPanel.Children.Add(descriptionHeaderLabel);

            var descriptionLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                FontSize = 12
            };
            descriptionLabel.SetBinding(Label.TextProperty, "Description");
            descriptionLabel.SetBinding(Label.TextColorProperty, new Binding("DescriptionTextColor", converter: GetConverter("ElementColorConverter")));
            descriptionPanel.Children.Add(descriptionLabel);

            descriptionGrid.Children.Add(descriptionPanel);
            infoPanel.Children.Add(descriptionGrid);
            subTitleBar.Children.Add(infoPanel);
            headerGrid.Children.Add(subTitleBar);

            // Apps section header
            var sectionHeader = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(15, 0)
            };
            Grid.SetRow(sectionHeader, 2);
            sectionHeader.SetBinding(VisualElement.BackgroundColorProperty, new Binding("SectionHeaderBackgroundColor", converter: GetConverter("ElementColorConverter")));

            // Values set here, such as FontSize, are local values and take precedence over any
            // setters in the looked-up style.
            var sectionIconLabel = new Label
            {
                Text = "\uE916",
                Style = (Style)FindResource("IconLabelStyle"),
                FontSize = 16,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            sectionIconLabel.SetBinding(Label.TextColorProperty, new Binding("SectionHeaderTextColor", converter: GetConverter("ElementColorConverter")));
            sectionHeader.Children.Add(sectionIconLabel);

            var sectionTitleLabel = new Label
            {
                Text = Translate("HubSectionHeaderApps"),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Style = (Style)FindResource("LabelStyle"),
                FontAttributes = FontAttributes.Bold,
                FontSize = 16
            };
            sectionTitleLabel.SetBinding(Label.TextColorProperty, new Binding("SectionHeaderTextColor", converter: GetConverter("ElementColorConverter")));
            sectionHeader.Children.Add(sectionTitleLabel);

            headerGrid.Children.Add(sectionHeader);

            // Separator
            var separator = new BoxView
            {
                HeightRequest = 1,
                VerticalOptions = LayoutOptions.End,
                BackgroundColor = Color.FromHex("#EDEFF3")
            };
            // The separator shares row 2 with sectionHeader and is aligned to End, so it draws as
            // a 1-unit line along the bottom edge of the section header.
            Grid.SetRow(separator, 2);
            headerGrid.Children.Add(separator);

            return headerGrid;
        }

        /// <summary>
        /// The view's own dictionary is checked first. Without a local match, the
        /// Application.Current.Resources indexer is used, and it throws KeyNotFoundException when
        /// the key is missing there too.
        /// </summary>
        object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            return Application.Current.Resources[key];
        }

        IValueConverter GetConverter(string key)
        {
            // The direct cast throws InvalidCastException if the resource under this key is not an
            // IValueConverter.
            return (IValueConverter)FindResource(key);
        }

        static string Translate(string name)
        {
            // The extension is called through the generic interface with a null service provider,
            // and the returned string is copied into the label. A later language change does not
            // update labels built earlier.
            return ((IMarkupExtension<string>)new TranslateExtension { Name = name }).ProvideValue(null);
        }

        #endregion
    }
}
