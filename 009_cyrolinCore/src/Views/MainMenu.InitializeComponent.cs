/*
 * Builds the side menu view in code as a four-row grid: status bar, profile header, menu list, and
 * a footer with About and Settings buttons. Every part binds by name to the view's binding
 * context. Local colours and styles are added to the view's own dictionary before anything reads
 * them.
 */
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using NorneDex.Native.Domain;
using cyrolin.Core.Animations;
using cyrolin.Core.Behaviors;
using cyrolin.Core.Controls;
using cyrolin.Core.Converters;
using cyrolin.Core.MarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views
{
    public partial class MainMenu : ContentView
    {
        /// <summary>
        /// Builds the menu in code; the resource dictionary is set before any lookup so
        /// GetStaticResource finds these local keys ahead of application-wide ones.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            Resources = resources;
            resources.Add("HeaderTextConverter", new ToUpperConverter());
            resources.Add("MainMenuBackgroundColor", Color.White);
            resources.Add("MainMenuItemSeparatorColor", Color.FromHex("#BCBDC1"));
            resources.Add("ProfileInfoBackgroundColor", Color.White);
            resources.Add("ProfileInfoBackgroundColorError", Color.FromHex("#CC0000"));

            var profileLabelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = 14d },
                    new Setter { Property = Label.TextColorProperty, Value = GetStaticResource("SecondaryColor") }
                }
            };
            resources.Add("ProfileLabelStyle", profileLabelStyle);

            var profileIconButtonStyle = new Style(typeof(FlatButton))
            {
                BasedOn = (Style)GetStaticResource("IconButtonStyle"),
                Setters =
                {
                    new Setter { Property = Button.FontSizeProperty, Value = GetStaticResource("TitleBarFontSize") },
                    new Setter { Property = Button.TextColorProperty, Value = Color.FromHex("#FCFCFC") }
                }
            };
            resources.Add("ProfileIconButtonStyle", profileIconButtonStyle);

            var headerLabelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = 16d },
                    new Setter { Property = Label.MaxLinesProperty, Value = 2 },
                    new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation },
                    new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#000000") },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center }
                }
            };
            resources.Add("HeaderLabelStyle", headerLabelStyle);

            var itemLabelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = 16d },
                    new Setter { Property = Label.MaxLinesProperty, Value = 2 },
                    new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation },
                    new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#000000") }
                }
            };
            resources.Add("ItemLabelStyle", itemLabelStyle);

            var layoutGrid = new Grid
            {
                BackgroundColor = (Color)GetStaticResource("MainMenuBackgroundColor"),
                RowSpacing = 0d
            };
            layoutGrid.SetDynamicResource(View.MarginProperty, "SafeAreaBottomMargin");

            var statusBarRow = new RowDefinition();
            statusBarRow.SetBinding(RowDefinition.HeightProperty, new Binding("StatusBarHeight", source: ServiceLocatorCore.StatusBarService));
            layoutGrid.RowDefinitions.Add(statusBarRow);
            var titleBarRow = new RowDefinition();
            titleBarRow.SetBinding(RowDefinition.HeightProperty, new Binding(Binding.SelfPath, source: GetStaticResource("TitleBarHeight")));
            layoutGrid.RowDefinitions.Add(titleBarRow);
            layoutGrid.RowDefinitions.Add(new RowDefinition());
            var tabBarRow = new RowDefinition();
            tabBarRow.SetBinding(RowDefinition.HeightProperty, new Binding(Binding.SelfPath, source: GetStaticResource("TabBarHeight")));
            layoutGrid.RowDefinitions.Add(tabBarRow);

            var profileBackground = new ContentView
            {
                BackgroundColor = (Color)GetStaticResource("ProfileInfoBackgroundColor")
            };
            Grid.SetRowSpan(profileBackground, 2);
            profileBackground.Triggers.Add(new DataTrigger(typeof(ContentView))
            {
                Binding = new Binding("IsLoginRequired"),
                Value = "True",
                Setters =
                {
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = GetStaticResource("ProfileInfoBackgroundColorError") }
                }
            });
            layoutGrid.Children.Add(profileBackground);

            var profileHeader = new Grid
            {
                Padding = new Thickness(15d, 0d, 0d, 0d),
                ColumnSpacing = 0d
            };
            Grid.SetRow(profileHeader, 1);
            profileHeader.SetDynamicResource(View.MarginProperty, "SafeAreaLeftMargin");
            var loginTapped = new ViewTappedBehavior();
            loginTapped.SetBinding(ViewTappedBehavior.CommandProperty, "LoginCommand");
            profileHeader.Behaviors.Add(loginTapped);
            profileHeader.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            profileHeader.ColumnDefinitions.Add(new ColumnDefinition());
            profileHeader.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50d) });

            var profileImage = new CachedImage
            {
                Margin = new Thickness(0d, 0d, 10d, 0d),
                WidthRequest = 40d,
                HeightRequest = 40d,
                CacheDuration = System.TimeSpan.FromDays(30)
            };
            Grid.SetColumn(profileImage, 0);
            profileImage.SetBinding(CachedImage.SourceProperty, "ProfileImageUrl");
            profileImage.SetBinding(VisualElement.IsVisibleProperty, "IsLoggedIn");
            profileImage.Transformations.Add(new CircleTransformation
            {
                BorderHexColor = "#20242F",
                BorderSize = Device.RuntimePlatform == Device.iOS ? 20d
                    : Device.RuntimePlatform == Device.Android ? 9d
                    : Device.RuntimePlatform == Device.UWP ? 3d
                    : 0d
            });
            profileHeader.Children.Add(profileImage);

            var profileNameLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                Style = (Style)GetStaticResource("ProfileLabelStyle"),
                LineBreakMode = LineBreakMode.TailTruncation
            };
            Grid.SetColumn(profileNameLabel, 1);
            profileNameLabel.SetBinding(Label.TextProperty, "ProfileName");
            profileHeader.Children.Add(profileNameLabel);

            var collapseButton = new FlatButton
            {
                Text = "\uE91D",
                FontSize = 16d,
                Style = (Style)GetStaticResource("ProfileIconButtonStyle"),
                TextColor = Color.FromHex("#20242F")
            };
            Grid.SetColumn(collapseButton, 2);
            collapseButton.SetBinding(Button.CommandProperty, "CollapseMenuCommand");
            profileHeader.Children.Add(collapseButton);
            layoutGrid.Children.Add(profileHeader);

            var activityIndicator = new Controls.ActivityIndicator
            {
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(activityIndicator, 1);
            activityIndicator.SetBinding(VisualElement.IsVisibleProperty, "Activity.IsBusy");
            layoutGrid.Children.Add(activityIndicator);

            var menuList = new ListView
            {
                BackgroundColor = Color.Transparent,
                SeparatorVisibility = SeparatorVisibility.None,
                HasUnevenRows = true
            };
            Grid.SetRow(menuList, 2);
            menuList.SetDynamicResource(View.MarginProperty, "SafeAreaLeftMargin");
            menuList.SetBinding(ListView.ItemsSourceProperty, "MenuItems");
            var itemTapped = new ListViewItemTappedBehavior();
            itemTapped.SetBinding(ListViewItemTappedBehavior.CommandProperty, "MenuItemSelectedCommand");
            menuList.Behaviors.Add(itemTapped);
            menuList.Behaviors.Add(new HideKeyboardOnTouchBehavior());

            var templateSelector = new MenuItemTemplateSelector();

            var itemTemplateLoader = new MenuItemTemplateLoader { root = this };
            var itemTemplate = new DataTemplate(itemTemplateLoader.LoadDataTemplate);
            itemTemplateLoader.parentValues = new object[] { itemTemplate, templateSelector, menuList, layoutGrid, this };
            templateSelector.ItemTemplate = itemTemplate;

            var headerTemplateLoader = new MenuHeaderTemplateLoader { root = this };
            var headerTemplate = new DataTemplate(headerTemplateLoader.LoadDataTemplate);
            headerTemplateLoader.parentValues = new object[] { headerTemplate, templateSelector, menuList, layoutGrid, this };
            templateSelector.HeaderTemplate = headerTemplate;

            var spacerTemplateLoader = new SeparatorTemplateLoader { root = this };
            var spacerTemplate = new DataTemplate(spacerTemplateLoader.LoadDataTemplate);
            spacerTemplateLoader.parentValues = new object[] { spacerTemplate, templateSelector, menuList, layoutGrid, this };
            templateSelector.SpacerTemplate = spacerTemplate;

            menuList.ItemTemplate = templateSelector;
            menuList.Header = new BoxView { HeightRequest = 15d };
            menuList.Footer = new BoxView { HeightRequest = 100d };
            layoutGrid.Children.Add(menuList);

            var topSeparator = new BoxView
            {
                VerticalOptions = LayoutOptions.Start,
                Opacity = 0.3,
                HeightRequest = 1d,
                Color = (Color)GetStaticResource("MainMenuItemSeparatorColor")
            };
            Grid.SetRow(topSeparator, 2);
            layoutGrid.Children.Add(topSeparator);

            var bottomSeparator = new BoxView
            {
                VerticalOptions = LayoutOptions.End,
                Opacity = 0.3,
                HeightRequest = 1d,
                Color = (Color)GetStaticResource("MainMenuItemSeparatorColor")
            };
            Grid.SetRow(bottomSeparator, 2);
            layoutGrid.Children.Add(bottomSeparator);

            var footer = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(30d, 0d),
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetRow(footer, 3);
            footer.SetDynamicResource(View.MarginProperty, "SafeAreaLeftMargin");

            var aboutButton = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            var aboutTapped = new ViewTappedBehavior();
            aboutTapped.SetValue(ViewTappedBehavior.AnimationProperty, ViewAnimation.FunctionButtonPressed);
            aboutTapped.SetBinding(ViewTappedBehavior.CommandProperty, "AboutCommand");
            aboutButton.Behaviors.Add(aboutTapped);
            aboutButton.Children.Add(new Label
            {
                Text = "\uE91C",
                Style = (Style)GetStaticResource("MenuIconLabelStyle")
            });
            aboutButton.Children.Add(new Label
            {
                Text = ((IMarkupExtension<string>)new TranslateExtension { Name = "About" }).ProvideValue(null),
                Style = (Style)GetStaticResource("HeaderLabelStyle"),
                FontAttributes = FontAttributes.Bold
            });
            footer.Children.Add(aboutButton);

            var settingsButton = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            var settingsTapped = new ViewTappedBehavior();
            settingsTapped.SetValue(ViewTappedBehavior.AnimationProperty, ViewAnimation.FunctionButtonPressed);
            settingsTapped.SetBinding(ViewTappedBehavior.CommandProperty, "SettingsCommand");
            settingsButton.Behaviors.Add(settingsTapped);
            settingsButton.Children.Add(new Label
            {
                Text = "\uE920",
                Style = (Style)GetStaticResource("MenuIconLabelStyle")
            });
            settingsButton.Children.Add(new Label
            {
                Text = ((IMarkupExtension<string>)new TranslateExtension { Name = "Settings" }).ProvideValue(null),
                Style = (Style)GetStaticResource("HeaderLabelStyle"),
                FontAttributes = FontAttributes.Bold
            });
            footer.Children.Add(settingsButton);
            layoutGrid.Children.Add(footer);

            var menuShadow = new Gradient
            {
                Style = (Style)GetStaticResource("MenuShadowStyle"),
                HorizontalOptions = LayoutOptions.End
            };
            Grid.SetRowSpan(menuShadow, 4);
            menuShadow.SetValue(Gradient.DirectionProperty, GradientDirection.Left);
            layoutGrid.Children.Add(menuShadow);

            Content = layoutGrid;
        }

        private object GetStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            // Keys not defined locally fall back to application resources; the indexer throws if
            // neither defines the key.
            return Application.Current.Resources[key];
        }
    }
}
