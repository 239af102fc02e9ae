/*
 * Builds in code the two row templates used by MainMenu's list: a plain item row and a header row
 * with an icon. Both create a BackgroundViewCell whose enabled state and text come from bindings
 * on each row's data object, with a fixed selected background color. Colors, styles and a
 * converter are looked up by key through FindResource, so those keys must be defined in the view's
 * or the application's resources before a template creates a cell.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorneDex.Native.Application.Constants;
using cyrolin.Core.Services.Abstractions;
using NorneDex.Native.Domain.Enums;
using NorneDex.Native.Domain.Models;
using NorneDex.Native.Application.Abstractions.Navigation;
using cyrolin.Core.Controls;
using cyrolin.Translations;
using cyrolin.Core.Services.Abstractions.Models;
using NorneDex.Native.Application.Abstractions;
using cyrolin.Core.Services.Abstractions.Enums;
using cyrolin.Core.Views.Containers;
using cyrolin.Core.Extensions;
using cyrolin.Core.Models;
using cyrolin.Core.ViewModels;
using cyrolin.Core.Contexts.Abstractions;
using cyrolin.Core.Models.Dominio;
using cyrolin.Core.Models.Flutter.Icons;
using cyrolin.Core.Models.Menu;
using cyrolin.Core.UserControlPanels;
using NorneDex.Native.Domain.Entity.Pedidos.DataMan;
using cyrolin.Core.Contexts;
using NorneDex.Native.Domain.Entity;
using NorneDex.Native.Domain.Models.AirCall;
using NorneDex.Native.Application.Abstractions.AirSync;
using cyrolin.Core.Services.Abstractions.Features;
using cyrolin.Core.Listener;
using cyrolin.Core.Features;
using cyrolin.Core.Services.Abstractions.Wunderfeatures;
using NorneDex.Native.Application.Sync.Messages;
using NorneDex.Native.Domain.Enums.GenericData;

namespace cyrolin.Core.Views
{ 
    public partial class MainMenu : Xamarin.Forms.ContentView
    {
        private object FindResource(string key)
        {
            // The view's own resources are checked first, so a local entry overrides an
            // application-wide one with the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            // Callers that use "as" then get a null style or converter and fall back to defaults.
            return null;
        }

        private DataTemplate CreateMenuItemTemplate()
        {
            // The factory runs for each cell the list creates, so every row gets its own views and
            // repeats the resource lookups.
            return new DataTemplate(() =>
            {
                var cell = new BackgroundViewCell();
                // The path is resolved against each row's binding context, so every row decides
                // its own enabled state.
                cell.SetBinding(Cell.IsEnabledProperty, "IsEnabled");
                cell.SetValue(BackgroundViewCell.SelectedBackgroundColorProperty, Color.FromHex("#33D7A7"));

                // The left padding of 37 places items further in than header rows, which use 30.
                var layout = new Xamarin.Forms.StackLayout
                {
                    Padding = new Thickness(37, 0, 0, 0),
                    Orientation = StackOrientation.Horizontal
                };

                // The horizontal stack fills children vertically by default, so this 2-unit bar
                // spans the full row height.
                var marker = new Xamarin.Forms.BoxView
                {
                    WidthRequest = 2,
                    Color = (Color)FindResource("PrimaryColor")
                };
                layout.Children.Add(marker);

                // Thickness(8, 17) means 8 on the left and right and 17 on the top and bottom,
                // which sets the row height around the text.
                var caption = new Xamarin.Forms.Label
                {
                    Margin = new Thickness(8, 17)
                };
                caption.SetBinding(Xamarin.Forms.Label.TextProperty, "Caption");
                caption.Style = FindResource("ItemLabelStyle") as Style;
                caption.VerticalOptions = LayoutOptions.Center;
                layout.Children.Add(caption);

                cell.View = layout;
                return cell;
            });
        }

        private DataTemplate CreateMenuHeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var cell = new BackgroundViewCell();
                cell.SetBinding(Cell.IsEnabledProperty, "IsEnabled");
                cell.SetValue(BackgroundViewCell.SelectedBackgroundColorProperty, Color.FromHex("#33D7A7"));

                var layout = new Xamarin.Forms.StackLayout
                {
                    Padding = new Thickness(30, 17),
                    Orientation = StackOrientation.Horizontal
                };

                var icon = new Xamarin.Forms.Label();
                // Icon is bound as plain text. Its appearance depends entirely on
                // MenuIconLabelStyle.
                icon.SetBinding(Xamarin.Forms.Label.TextProperty, "Icon");
                icon.Style = FindResource("MenuIconLabelStyle") as Style;
                layout.Children.Add(icon);

                var caption = new Xamarin.Forms.Label();
                caption.SetBinding(Xamarin.Forms.Label.TextProperty,
                    new Binding("Caption", converter: FindResource("HeaderTextConverter") as IValueConverter));
                caption.Style = FindResource("HeaderLabelStyle") as Style;
                // As a local value, Bold takes precedence over any FontAttributes that
                // HeaderLabelStyle sets.
                caption.FontAttributes = FontAttributes.Bold;
                layout.Children.Add(caption);

                cell.View = layout;
                return cell;
            });
        }
    }
}
