/*
 * Builds the login screen in code as a view tree whose controls bind to properties and commands on
 * the page's BindingContext. LoadLoginTemplate stacks an expiry message, the email and password
 * entries and a column of sign-in buttons, then centres them in a fixed-width grid inside a scroll
 * view. Text comes from Translate, which resolves keys through TranslateExtension, and styles come
 * from FindStyle, which checks the page's own resources before the application's. The two entries
 * are registered by name in a name scope on the returned scroll view.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using cyrolin.Core.Controls;
using cyrolin.Core.MarkupExtensions;

namespace cyrolin.Core.Views.PageViews
{
    public partial class LoginPage : ContentView
    {
        private View LoadLoginTemplate()
        {
            var loginContent = new StackLayout
            {
                Spacing = 30,
            };
            // Ties the stack's BindingContext to the page's, so every relative path below, such as
            // "Mode", "ShowLogin" and the command names, resolves against the page's data and
            // follows it when that context is replaced.
            loginContent.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: this));

            var expiredLabel = new Label
            {
                Text = Translate("LoginExpiredMessage"),
                IsVisible = false,
                TextColor = Color.White,
                FontSize = 16,
                Style = FindStyle("LabelStyle"),
                HorizontalTextAlignment = TextAlignment.Center,
            };
            // The label starts hidden, and this trigger shows it only while Mode equals
            // "ReAuthenticate". When Mode changes to anything else, the setter is withdrawn and
            // IsVisible returns to false.
            var expiredTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("Mode"),
                Value = "ReAuthenticate",
            };
            expiredTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            expiredLabel.Triggers.Add(expiredTrigger);
            loginContent.Children.Add(expiredLabel);

            var credentialsLayout = new StackLayout
            {
                Spacing = 20,
            };
            // One flag hides both entries at once. The login button further down binds to the same
            // ShowLogin, so the fields and the button appear and disappear together.
            credentialsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowLogin"));

            var emailField = new FlatEntry
            {
                StyleId = "EmailField",
                Style = FindStyle("EmailEntryStyle"),
                BackgroundColor = Color.Transparent,
            };
            // Finishing the email entry goes to a page event handler, while finishing the password
            // entry runs LoginCommand through the binding below.
            emailField.Completed += this.Login_EmailField_Completed;
            credentialsLayout.Children.Add(emailField);

            var passwordLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
            };
            var passwordField = new FlatEntry
            {
                StyleId = "PasswordField",
                Style = FindStyle("PasswordEntryStyle"),
                BackgroundColor = Color.Transparent,
            };
            passwordField.SetBinding(FlatEntry.CompletedCommandProperty, new Binding("LoginCommand"));
            // FillAndExpand lets the password entry take the width the help button leaves free in
            // this horizontal row.
            passwordField.HorizontalOptions = LayoutOptions.FillAndExpand;
            passwordLayout.Children.Add(passwordField);

            var resetPasswordButton = new FlatButton
            {
                Style = FindStyle("HelpButtonStyle"),
            };
            resetPasswordButton.Clicked += this.ResetPassword_Clicked;
            passwordLayout.Children.Add(resetPasswordButton);
            credentialsLayout.Children.Add(passwordLayout);
            loginContent.Children.Add(credentialsLayout);

            var buttonsLayout = new StackLayout
            {
                Spacing = 10,
            };

            var loginButton = new Button
            {
                Text = Translate("Login"),
                Style = FindStyle("LoginPrimaryButtonStyle"),
            };
            loginButton.SetBinding(Button.CommandProperty, new Binding("LoginCommand"));
            loginButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowLogin"));
            buttonsLayout.Children.Add(loginButton);

            // Each provider button reads its command and its visibility from its own pair of
            // properties, so any mix of providers can be shown. The blue and red backgrounds are
            // set directly, alongside the shared style.
            var microsoftButton = new Button
            {
                Text = Translate("LoginWithMicrosoftButton"),
                Background = new SolidColorBrush(Color.FromHex("#2980b9")),
                Style = FindStyle("LoginPrimaryButtonStyle"),
            };
            microsoftButton.SetBinding(Button.CommandProperty, new Binding("LoginWithMicrosoftCommand"));
            microsoftButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowMicrosoftLogin"));
            buttonsLayout.Children.Add(microsoftButton);

            var googleButton = new Button
            {
                Text = Translate("LoginWithGoogleButton"),
                Background = new SolidColorBrush(Color.FromHex("#e0492e")),
                Style = FindStyle("LoginPrimaryButtonStyle"),
            };
            googleButton.SetBinding(Button.CommandProperty, new Binding("LoginWithGoogleCommand"));
            googleButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowGoogleLogin"));
            buttonsLayout.Children.Add(googleButton);

            // Unlike the other buttons, no Text is set here, and the background is transparent.
            var appleButton = new AppleSignInButton
            {
                Background = new SolidColorBrush(Color.Transparent),
                Style = FindStyle("LoginPrimaryButtonStyle"),
            };
            appleButton.SetBinding(Button.CommandProperty, new Binding("LoginWithAppleCommand"));
            appleButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowAppleLogin"));
            buttonsLayout.Children.Add(appleButton);

            var enterpriseButton = new Button
            {
                Text = Translate("LoginButtonEnterpriseLogin"),
                Style = FindStyle("LoginSecondaryButtonStyle"),
            };
            enterpriseButton.SetBinding(Button.CommandProperty, new Binding("EnterpriseLoginCommand"));
            enterpriseButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowEnterpriseLogin"));
            buttonsLayout.Children.Add(enterpriseButton);

            var createAccountButton = new Button
            {
                Text = Translate("CreateAccount"),
                Style = FindStyle("LoginSecondaryButtonStyle"),
            };
            // Create-account uses a Clicked handler instead of a command, so only its visibility
            // is bound.
            createAccountButton.Clicked += this.CreateAccount_Clicked;
            createAccountButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowCreateAccount"));
            buttonsLayout.Children.Add(createAccountButton);
            loginContent.Children.Add(buttonsLayout);

            // The centre options, together with the 300-unit width request, keep the form a narrow
            // column in the middle of the outer grid.
            var centerGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 300,
                Padding = new Thickness(10),
            };
            centerGrid.Children.Add(loginContent);

            var outerGrid = new Grid();
            outerGrid.Children.Add(centerGrid);

            var scrollView = new ScrollView
            {
                Content = outerGrid,
            };
            // The scope is attached to the scroll view, the root that is returned, so the two
            // registered names belong to this built tree.
            var nameScope = new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(scrollView, nameScope);
            nameScope.RegisterName("EmailField", emailField);
            nameScope.RegisterName("PasswordField", passwordField);
            return scrollView;
        }

        /// <summary>
        /// Calls ProvideValue with a null service provider, which lets the extension run outside
        /// any XAML parse.
        /// </summary>
        private static string Translate(string name)
        {
            return ((IMarkupExtension<string>)new TranslateExtension { Name = name }).ProvideValue(null);
        }

        /// <summary>
        /// Page-level resources win over application resources that have the same key. The
        /// application indexer is used without a check, so a key found in neither dictionary fails
        /// there instead of returning null. A value under the key that is not a Style fails at the
        /// cast.
        /// </summary>
        private Style FindStyle(string key)
        {
            if (this.Resources != null && this.Resources.TryGetValue(key, out var localValue))
            {
                return (Style)localValue;
            }

            return (Style)Application.Current.Resources[key];
        }
    }
}
