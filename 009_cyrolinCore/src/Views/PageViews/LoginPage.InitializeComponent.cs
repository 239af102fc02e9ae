/*
 * Builds the login view in code. Entry and button styles and three page templates go into a local
 * resource dictionary. A carousel with swiping turned off shows whichever template the selector
 * picks, over a background image and under a title bar with a close button. Each entry style
 * carries its own Text binding, so every field is bound through its style.
 */
using FFImageLoading.Forms;
using NorneDex.Native.Domain;
using cyrolin.Core.Controls;
using cyrolin.Core.Converters;
using cyrolin.Core.Effects;
using cyrolin.Core.MarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.PageViews
{
	public partial class LoginPage : ContentView
	{
		/// <summary>
		/// Registered under the name self in the view's name scope, and used as the source of the
		/// logo's LogoVisibility binding.
		/// </summary>
		private LoginPage self;
		private CachedImage logo;
		private CarouselView carouselView;
		private TitleBar titleBar;

		private void InitializeComponent()
		{
			self = this;
			var nameScope = new Xamarin.Forms.Internals.NameScope();
			Xamarin.Forms.Internals.NameScope.SetNameScope(this, nameScope);
			nameScope.RegisterName("self", self);

			var resources = new ResourceDictionary();

			var entryStyle = new Style(typeof(FlatEntry));
			entryStyle.Setters.Add(new Setter { Property = Entry.TextColorProperty, Value = Color.White });
			entryStyle.Setters.Add(new Setter { Property = Entry.PlaceholderColorProperty, Value = Color.FromHex("#CCCCCC") });
			entryStyle.Setters.Add(new Setter { Property = FlatEntry.PaddingProperty, Value = new Thickness(0, 5) });
			entryStyle.Setters.Add(new Setter { Property = FlatEntry.BottomLineColorProperty, Value = Color.White });
			resources.Add("EntryStyle", entryStyle);

			resources.Add("FirstNameEntryStyle", CreateEntryStyle(entryStyle, "FirstName", ReturnKeyType.Next));
			resources.Add("LastNameEntryStyle", CreateEntryStyle(entryStyle, "LastName", ReturnKeyType.Next));
			resources.Add("CompanyNameEntryStyle", CreateEntryStyle(entryStyle, "CompanyName", ReturnKeyType.Next));

			var emailEntryStyle = CreateEntryStyle(entryStyle, "Email", ReturnKeyType.Next);
			emailEntryStyle.Setters.Add(new Setter { Property = InputView.KeyboardProperty, Value = Keyboard.Email });
			emailEntryStyle.Setters.Add(new Setter { Property = Element.AutomationIdProperty, Value = "EmailField" });
			resources.Add("EmailEntryStyle", emailEntryStyle);

			var passwordEntryStyle = CreateEntryStyle(entryStyle, "Password", ReturnKeyType.Done);
			passwordEntryStyle.Setters.Add(new Setter { Property = Entry.IsPasswordProperty, Value = true });
			passwordEntryStyle.Setters.Add(new Setter { Property = Element.AutomationIdProperty, Value = "PasswordField" });
			resources.Add("PasswordEntryStyle", passwordEntryStyle);

			var helpButtonStyle = new Style(typeof(FlatButton)) { BasedOn = (Style)AppResource("TextButtonStyle") };
			helpButtonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = Color.White });
			helpButtonStyle.Setters.Add(new Setter { Property = Button.TextProperty, Value = Translate("Forgot") });
			helpButtonStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = 14d });
			helpButtonStyle.Setters.Add(new Setter { Property = Button.PaddingProperty, Value = new Thickness(0) });
			resources.Add("HelpButtonStyle", helpButtonStyle);

			var showPrivacyPolicyButtonStyle = new Style(typeof(FlatButton)) { BasedOn = (Style)AppResource("TextButtonStyle") };
			showPrivacyPolicyButtonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = Color.White });
			showPrivacyPolicyButtonStyle.Setters.Add(new Setter { Property = Button.TextProperty, Value = Translate("Show") });
			showPrivacyPolicyButtonStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = 12d });
			showPrivacyPolicyButtonStyle.Setters.Add(new Setter { Property = Button.PaddingProperty, Value = new Thickness(0) });
			showPrivacyPolicyButtonStyle.Setters.Add(new Setter { Property = Button.CommandProperty, Value = new Binding("ShowPrivacyPolicyCommand") });
			resources.Add("ShowPrivacyPolicyButtonStyle", showPrivacyPolicyButtonStyle);

			var loginPrimaryButtonStyle = new Style(typeof(Button)) { BasedOn = (Style)AppResource("PrimaryButtonStyle") };
			resources.Add("LoginPrimaryButtonStyle", loginPrimaryButtonStyle);

			var loginSecondaryButtonStyle = new Style(typeof(Button)) { BasedOn = (Style)AppResource("TextButtonStyle") };
			loginSecondaryButtonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = Color.White });
			resources.Add("LoginSecondaryButtonStyle", loginSecondaryButtonStyle);

			var loginPageTemplate = new DataTemplate(LoadLoginTemplate);
			resources.Add("LoginPageTemplate", loginPageTemplate);
			var createAccountTemplate = new DataTemplate(LoadCreateAccountTemplate);
			resources.Add("CreateAccountTemplate", createAccountTemplate);
			var resetPasswordTemplate = new DataTemplate(new ResetPasswordTemplate { root = this }.LoadDataTemplate);
			resources.Add("ResetPasswordTemplate", resetPasswordTemplate);

			var templateSelector = new LoginPageTemplateSelector
			{
				LoginTemplate = loginPageTemplate,
				CreateAccountTemplate = createAccountTemplate,
				ResetPasswordTemplate = resetPasswordTemplate
			};
			resources.Add("TemplateSelector", templateSelector);

			var addOpacityConverter = new AddOpacityConverter { Opacity = 0.5 };
			resources.Add("AddOpacityConverter", addOpacityConverter);

			Resources = resources;

			var rootGrid = new Grid { BackgroundColor = Color.Black };

			var background = new CachedImage
			{
				Source = LoadImage("loginbackground.jpg"),
				Aspect = Aspect.AspectFill
			};
			rootGrid.Children.Add(background);

			var contentGrid = new Grid
			{
				BackgroundColor = Color.FromHex("#80000000"),
				RowSpacing = 0
			};
			contentGrid.SetDynamicResource(Xamarin.Forms.Layout.PaddingProperty, "SafeAreaHorizontalMargin");

			var statusBarRow = new RowDefinition();
			statusBarRow.SetBinding(RowDefinition.HeightProperty, new Binding("StatusBarHeight", source: ServiceLocatorCore.StatusBarService));
			contentGrid.RowDefinitions.Add(statusBarRow);

			var titleBarRow = new RowDefinition();
			titleBarRow.SetBinding(RowDefinition.HeightProperty, new Binding(".", source: AppResource("TitleBarHeight")));
			contentGrid.RowDefinitions.Add(titleBarRow);

			contentGrid.RowDefinitions.Add(new RowDefinition());

			logo = new CachedImage
			{
				Source = LoadImage("logo.png"),
				HeightRequest = 70,
				Margin = new Thickness(20),
				VerticalOptions = LayoutOptions.Start
			};
			Grid.SetRow(logo, 2);
			logo.SetBinding(VisualElement.IsVisibleProperty, new Binding("LogoVisibility", source: self));
			contentGrid.Children.Add(logo);

			carouselView = new CarouselView
			{
				ItemTemplate = templateSelector,
				HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
				IsSwipeEnabled = false
			};
			Grid.SetRow(carouselView, 2);
			contentGrid.Children.Add(carouselView);

			rootGrid.Children.Add(contentGrid);

			titleBar = new TitleBar
			{
				VerticalOptions = LayoutOptions.Start,
				HasShadow = false,
				ForegroundColor = (Color)AppResource("DarkTitleBarForegroundColor")
			};
			titleBar.SetBinding(TitleBar.BackgroundColorProperty, new Binding(".", converter: addOpacityConverter, source: AppResource("DarkTitleBarBackgroundColor")));
			titleBar.SetBinding(TitleBar.IsBusyProperty, new Binding("Activity.IsBusy"));

			var closeButton = new FlatButton { Text = "\uE75E" };
			closeButton.SetBinding(Button.CommandProperty, new Binding("CloseCommand"));
			titleBar.SecondaryButtons.Add(closeButton);

			rootGrid.Children.Add(titleBar);

			Content = rootGrid;
		}

		/// <summary>
		/// The field name serves as both the binding path and the translation key, so "Email" binds
		/// Text to Email and uses the translated "Email" as its placeholder.
		/// </summary>
		private static Style CreateEntryStyle(Style baseStyle, string field, ReturnKeyType returnKeyType)
		{
			var style = new Style(typeof(FlatEntry)) { BasedOn = baseStyle };
			style.Setters.Add(new Setter { Property = Entry.TextProperty, Value = new Binding(field) });
			style.Setters.Add(new Setter { Property = Entry.PlaceholderProperty, Value = Translate(field) });
			style.Setters.Add(new Setter { Property = EntryEffects.ReturnKeyTypeProperty, Value = returnKeyType });
			return style;
		}

		private static object AppResource(string key)
		{
			// The key is looked up once in the application-level dictionary, so later changes
			// there do not reach these styles.
			return Application.Current.Resources[key];
		}

		private static ImageSource LoadImage(string name)
		{
			return ((IMarkupExtension<ImageSource>)new ImageExtension { Name = name }).ProvideValue(null);
		}
	}
}
