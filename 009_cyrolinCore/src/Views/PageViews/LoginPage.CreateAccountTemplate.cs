/*
 * Builds the account-creation form in code and returns it wrapped in a ScrollView that the login
 * page can show. The form gets its data context from the element named "self". The entry fields
 * are chained through their Completed handlers. Both the password field's completion and the
 * primary button run CreateAccountCommand, and the two check boxes bind to AcceptPrivacyPolicy and
 * AcceptNewsletter. Styles are looked up by key, first up the visual tree and then in the
 * application resources, and a missing key throws.
 */
using System.Collections.Generic;
using cyrolin.Core.Controls;
using cyrolin.Core.Helper;
using cyrolin.Core.MarkupExtensions;
using cyrolin.Core.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CheckBox = cyrolin.Core.Controls.CheckBox;

namespace cyrolin.Core.Views.PageViews
{
	public partial class LoginPage : ContentView
	{
		private object LoadCreateAccountTemplate()
		{
			var scrollView = new ScrollView();
			var outerGrid = new Grid();
			var formGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 300d,
				Padding = new Thickness(10d)
			};

			var formStack = new StackLayout { Spacing = 30d };
			// The whole form inherits the BindingContext of the element named "self", so every
			// path-only binding below (CreateAccountCommand, AcceptPrivacyPolicy,
			// AcceptNewsletter) resolves against that context rather than this view's own context.
			formStack.SetBinding(BindingContextProperty, new Binding("BindingContext", source: this.FindByName<object>("self")));

			var fieldsStack = new StackLayout { Spacing = 20d };

			var firstNameField = new FlatEntry
			{
				StyleId = "FirstNameField",
				Style = FindStaticResourceStyle("FirstNameEntryStyle"),
				BackgroundColor = Color.Transparent
			};
			// Each text field wires its Completed event to its own handler, which leads through
			// first name, last name, company and email. The password field ends the sequence by
			// running a command instead.
			firstNameField.Completed += CreateAccount_FirstNameField_Completed;
			fieldsStack.Children.Add(firstNameField);

			var lastNameField = new FlatEntry
			{
				StyleId = "LastNameField",
				Style = FindStaticResourceStyle("LastNameEntryStyle"),
				BackgroundColor = Color.Transparent
			};
			lastNameField.Completed += CreateAccount_LastNameField_Completed;
			fieldsStack.Children.Add(lastNameField);

			var companyNameField = new FlatEntry
			{
				StyleId = "CompanyNameField",
				Style = FindStaticResourceStyle("CompanyNameEntryStyle"),
				BackgroundColor = Color.Transparent
			};
			companyNameField.Completed += CreateAccount_CompanyNameField_Completed;
			fieldsStack.Children.Add(companyNameField);

			var emailField = new FlatEntry
			{
				StyleId = "EmailField",
				Style = FindStaticResourceStyle("EmailEntryStyle"),
				BackgroundColor = Color.Transparent
			};
			emailField.Completed += CreateAccount_EmailField_Completed;
			fieldsStack.Children.Add(emailField);

			var passwordStack = new StackLayout { Orientation = StackOrientation.Horizontal };

			var passwordField = new FlatEntry
			{
				StyleId = "PasswordField",
				Style = FindStaticResourceStyle("PasswordEntryStyle"),
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			// Pressing completion in the password field runs the same CreateAccountCommand as the
			// primary button below, so both paths submit the form.
			passwordField.SetBinding(FlatEntry.CompletedCommandProperty, "CreateAccountCommand");
			passwordStack.Children.Add(passwordField);

			var helpButton = new FlatButton
			{
				Style = FindStaticResourceStyle("HelpButtonStyle")
			};
			helpButton.Clicked += ResetPassword_Clicked;
			passwordStack.Children.Add(helpButton);
			fieldsStack.Children.Add(passwordStack);

			var privacyStack = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Spacing = 10d
			};

			var privacyCheckBox = new CheckBox();
			// The label text is produced once here by calling the markup extension directly, not
			// through a binding.
			privacyCheckBox.SetValue(CheckBox.TextProperty, ((IMarkupExtension<string>)new TranslateExtension { Name = "RegistrationAcceptPrivacyPolicy" }).ProvideValue(null));
			privacyCheckBox.SetBinding(CheckBox.IsCheckedProperty, "AcceptPrivacyPolicy");
			privacyCheckBox.HorizontalOptions = LayoutOptions.FillAndExpand;
			privacyStack.Children.Add(privacyCheckBox);

			var showPrivacyPolicyButton = new FlatButton
			{
				Style = FindStaticResourceStyle("ShowPrivacyPolicyButtonStyle")
			};
			privacyStack.Children.Add(showPrivacyPolicyButton);
			fieldsStack.Children.Add(privacyStack);

			var newsletterCheckBox = new CheckBox();
			newsletterCheckBox.SetValue(CheckBox.TextProperty, ((IMarkupExtension<string>)new TranslateExtension { Name = "RegistrationAcceptNewsletter" }).ProvideValue(null));
			newsletterCheckBox.SetBinding(CheckBox.IsCheckedProperty, "AcceptNewsletter");
			fieldsStack.Children.Add(newsletterCheckBox);

			formStack.Children.Add(fieldsStack);

			var buttonStack = new StackLayout { Spacing = 10d };

			var createAccountButton = new Button
			{
				Text = ((IMarkupExtension<string>)new TranslateExtension { Name = "CreateAccount" }).ProvideValue(null),
				Style = FindStaticResourceStyle("LoginPrimaryButtonStyle")
			};
			createAccountButton.SetBinding(Button.CommandProperty, "CreateAccountCommand");
			buttonStack.Children.Add(createAccountButton);

			var backButton = new Button
			{
				Text = ((IMarkupExtension<string>)new TranslateExtension { Name = "Back" }).ProvideValue(null),
				Style = FindStaticResourceStyle("LoginSecondaryButtonStyle")
			};
			backButton.Clicked += Back_Clicked;
			buttonStack.Children.Add(backButton);

			formStack.Children.Add(buttonStack);
			formGrid.Children.Add(formStack);
			outerGrid.Children.Add(formGrid);
			scrollView.Content = outerGrid;

			// The name scope is attached to the returned ScrollView, so a name lookup on any
			// element inside this template can find the five registered entries. The check boxes
			// and buttons are not registered and cannot be found by name.
			var nameScope = new Xamarin.Forms.Internals.NameScope();
			Xamarin.Forms.Internals.NameScope.SetNameScope(scrollView, nameScope);
			nameScope.RegisterName("FirstNameField", firstNameField);
			nameScope.RegisterName("LastNameField", lastNameField);
			nameScope.RegisterName("CompanyNameField", companyNameField);
			nameScope.RegisterName("EmailField", emailField);
			nameScope.RegisterName("PasswordField", passwordField);

			return scrollView;
		}

		/// <summary>
		/// Resolves a Style by key the way a StaticResource would, but at run time from code.
		/// </summary>
		private Style FindStaticResourceStyle(string key)
		{
			// The walk starts at this view and moves outward through its parents, so the nearest
			// definition wins. For example, if "HelpButtonStyle" is defined on this view and also
			// in the application resources, the view's copy is returned.
			for (Element element = this; element != null; element = element.Parent)
			{
				// The value is cast to Style without a type check, so a resource under this key of
				// any other type throws an InvalidCastException.
				if (element is VisualElement visualElement && visualElement.Resources != null && visualElement.Resources.TryGetValue(key, out var value))
					return (Style)value;
			}

			// Application resources are searched only when no element in the parent chain holds
			// the key.
			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
				return (Style)applicationValue;

			// Failing loudly surfaces a misspelled or missing style key while the template is
			// being built, instead of leaving a control unstyled.
			throw new KeyNotFoundException($"StaticResource not found for key {key}");
		}
	}
}
