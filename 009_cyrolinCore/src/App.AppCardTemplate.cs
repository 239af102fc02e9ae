/*
 * Builds the visual tree for an app card data template: a fixed-size ContentView with a tap
 * behavior, wrapping an AppCardView whose properties are bound to same-named or similar properties
 * of the binding context. Sizes and the color converter are resources resolved by FindResource,
 * which searches parentValues before falling back to the current application's resources.
 */
using cyrolin.Core.Animations;
using cyrolin.Core.Behaviors;
using cyrolin.Core.Controls;
using Xamarin.Forms;

namespace cyrolin.Core
{
    public partial class App : Application, BranchXamarinSDK.IBranchBUOSessionInterface
    {
        private sealed partial class AppCardTemplate
        {
            /// <summary>
            /// Searched in array order by FindResource; when null, only
            /// Application.Current.Resources is consulted.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                var root = new ContentView
                {
                    Padding = new Thickness(0d)
                };
                // The resource value must be a boxed double, otherwise the cast throws; the same
                // holds for the width below.
                root.HeightRequest = (double)FindResource("AppCardHeight");
                root.WidthRequest = (double)FindResource("AppCardWidth");

                var tappedBehavior = new ViewTappedBehavior();
                tappedBehavior.SetValue(ViewTappedBehavior.AnimationProperty, ViewAnimation.HubItemPressed);
                // The command path is resolved against whatever binding context the behavior
                // receives.
                tappedBehavior.SetBinding(ViewTappedBehavior.CommandProperty, "TappedCommand");
                root.Behaviors.Add(tappedBehavior);

                var card = new AppCardView();
                card.SetBinding(AppCardView.IconProperty, "Icon");
                card.SetBinding(AppCardView.NameProperty, "Name");
                card.SetBinding(AppCardView.AuthorProperty, "Author");
                card.SetBinding(AppCardView.ContextMenuCommandProperty, "MenuCommand");
                card.SetBinding(AppCardView.IsMenuVisibleProperty, "IsMenuVisible");
                // Each color binding passes the raw value through the ElementColorConverter
                // resource, which is looked up again for every binding.
                card.SetBinding(AppCardView.CardBackgroundColorProperty,
                    new Binding("BackgroundColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
                card.SetBinding(AppCardView.BackgroundImagePlaceholderProperty, "BackgroundImagePlaceholder");
                card.SetBinding(AppCardView.BackgroundImageSourceProperty, "BackgroundImage");
                card.SetBinding(AppCardView.CaptionBackgroundColorProperty,
                    new Binding("CaptionBackgroundColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
                card.SetBinding(AppCardView.CardTextColorProperty,
                    new Binding("CardTextColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
                card.SetBinding(AppCardView.CardTextColorSecondaryProperty,
                    new Binding("CardTextColorSecondary", converter: (IValueConverter)FindResource("ElementColorConverter")));
                card.SetBinding(AppCardView.CardMenuButtonBackgroundColorProperty,
                    new Binding("CardMenuButtonBackgroundColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
                card.SetBinding(AppCardView.CardMenuButtonTextColorProperty,
                    new Binding("CardMenuButtonTextColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
                // A fixed AutomationId means every card produced by this template shares the same
                // identifier.
                card.AutomationId = "CardView";

                root.Content = card;
                return root;
            }

            /// <summary>
            /// For each parent in turn, it tries a VisualElement's own Resources, then an
            /// Application's Resources, then the parent itself as a ResourceDictionary; the first
            /// hit wins. For example, if parentValues holds a page without "AppCardHeight" followed
            /// by an Application that has it, the Application's value is returned.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null
                            && element.Resources.TryGetValue(key, out var elementValue))
                        {
                            return elementValue;
                        }

                        if (parent is Application application && application.Resources != null
                            && application.Resources.TryGetValue(key, out var applicationValue))
                        {
                            return applicationValue;
                        }

                        if (parent is ResourceDictionary dictionary
                            && dictionary.TryGetValue(key, out var dictionaryValue))
                        {
                            return dictionaryValue;
                        }
                    }
                }

                // Reached when parentValues is null or no parent holds the key; the indexer is
                // used rather than TryGetValue, so an absent key is not turned into null here.
                return Application.Current.Resources[key];
            }
        }
    }
}
