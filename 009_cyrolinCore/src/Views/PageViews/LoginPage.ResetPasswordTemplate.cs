/*
 * Builds the reset-password view in code: a scroll view holding a centered grid 300 wide with a
 * title, an explanation, an e-mail entry and two buttons. Texts come from the translate extension.
 * Styles are looked up in root's resources first, then in the application's. The content stack
 * takes its binding context from the element root finds as "self", so the entry's completion and
 * the reset button both run ResetPasswordCommand on that context, while the back button calls
 * root's Back_Clicked handler.
 */
using Newtonsoft.Json;
using cyrolin.Core.ApiModels.Responses;
using cyrolin.Core.Controls;
using cyrolin.Core.Effects;
using cyrolin.Core.Handlers.Localization;
using cyrolin.Core.MarkupExtensions;
using cyrolin.Core.Providers.Login;
using cyrolin.Core.Repositories.Base.Request;
using cyrolin.Core.Repositories.Operation;
using cyrolin.Core.Services.Storage.Options;
using cyrolin.Core.Util;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;

namespace cyrolin.Core.Views.PageViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentView
    {
        private sealed partial class ResetPasswordTemplate
        {
            internal object LoadDataTemplate()
            {
                var scrollView = new ScrollView();
                var nameScope = new NameScope();
                // A fresh name scope on the scroll view means "EmailField" is registered within
                // this tree, not in root's own scope.
                NameScope.SetNameScope(scrollView, nameScope);

                var outerGrid = new Grid();

                var centerGrid = new Grid
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = 300d,
                    Padding = new Thickness(10d)
                };

                var contentStack = new StackLayout { Spacing = 30d };
                // FindByName runs once, when the view is built, and the binding follows that
                // element's BindingContext. The "ResetPasswordCommand" paths below resolve against
                // this context.
                contentStack.SetBinding(BindableObject.BindingContextProperty,
                    new Binding("BindingContext", source: root.FindByName("self")));

                // Title and explanation
                var headerStack = new StackLayout { VerticalOptions = LayoutOptions.Start };

                var titleLabel = new Label
                {
                    Text = Translate("PasswordForgottenTitle"),
                    TextColor = Color.White,
                    FontSize = 22d,
                    Style = FindStyle("LabelStyle"),
                    HorizontalTextAlignment = TextAlignment.Center
                };
                headerStack.Children.Add(titleLabel);

                var textLabel = new Label
                {
                    Text = Translate("PasswordForgottenText"),
                    TextColor = Color.White,
                    FontSize = 16d,
                    Style = FindStyle("LabelStyle"),
                    HorizontalTextAlignment = TextAlignment.Center
                };
                headerStack.Children.Add(textLabel);

                contentStack.Children.Add(headerStack);

                // E-mail input
                var entryStack = new StackLayout { Spacing = 20d };

                var emailField = new FlatEntry();
                nameScope.RegisterName("EmailField", emailField);
                // An existing StyleId is kept; the name is used only when none has been set.
                if (emailField.StyleId == null)
                {
                    emailField.StyleId = "EmailField";
                }
                emailField.Style = FindStyle("EmailEntryStyle");
                emailField.BackgroundColor = Color.Transparent;
                // The Done return key fires CompletedCommand. That command is bound to the same
                // ResetPasswordCommand as the reset button, so pressing Done and tapping the
                // button act alike.
                emailField.SetValue(EntryEffects.ReturnKeyTypeProperty, ReturnKeyType.Done);
                emailField.SetBinding(FlatEntry.CompletedCommandProperty, new Binding("ResetPasswordCommand"));
                entryStack.Children.Add(emailField);

                contentStack.Children.Add(entryStack);

                // Buttons
                var buttonStack = new StackLayout { Spacing = 10d };

                var resetButton = new Button
                {
                    Text = Translate("ResetPassword"),
                    Style = FindStyle("LoginPrimaryButtonStyle")
                };
                resetButton.SetBinding(Button.CommandProperty, new Binding("ResetPasswordCommand"));
                buttonStack.Children.Add(resetButton);

                var backButton = new Button
                {
                    Text = Translate("Back"),
                    Style = FindStyle("LoginSecondaryButtonStyle")
                };
                // Back goes through an event on root rather than through the bound context, so it
                // works whatever that context holds.
                backButton.Clicked += root.Back_Clicked;
                buttonStack.Children.Add(backButton);

                contentStack.Children.Add(buttonStack);

                centerGrid.Children.Add(contentStack);
                outerGrid.Children.Add(centerGrid);
                scrollView.Content = outerGrid;

                return scrollView;
            }

            private static string Translate(string name)
            {
                // The cast selects the string-returning ProvideValue. No service provider is
                // passed, so the extension resolves the text from Name alone.
                return ((IMarkupExtension<string>)new TranslateExtension { Name = name }).ProvideValue(null);
            }

            /// <summary>
            /// Resolves a style by key, and the first dictionary holding the key wins. If a key is
            /// in both root and the application, root's entry is used. If that entry is not a
            /// Style, `as` yields null and the application is not checked. A key found nowhere
            /// returns null, which assigns no style.
            /// </summary>
            private Style FindStyle(string key)
            {
                if (root.Resources != null && root.Resources.TryGetValue(key, out var value))
                {
                    return value as Style;
                }

                // The `?.` covers the case where no Application.Current exists yet.
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                {
                    return value as Style;
                }

                return null;
            }
        }
    }
}
