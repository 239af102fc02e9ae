/*
 * Builds the data template for separator rows in the menu list: each time the template is used it
 * makes a disabled cell holding a thin, faded line, colored from a resource looked up first in
 * this view and then in the application.
 */
using FFImageLoading.Forms;
using NorneDex.Native.Application.Events;
using NorneDex.Native.Application.Models.Core;
using NorneDex.Native.Application.PageCreator;
using NorneDex.Native.Application.Services;
using NorneDex.Native.Application.Util;
using NorneDex.Native.Application.ViewModels;
using NorneDex.Native.Application.ViewModels.Auth;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Repositories;
using NorneDex.Shared.DTO.Notifications;
using cyrolin.Core.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainMenu : ContentView
    {
	    private DataTemplate CreateSeparatorTemplate()
	    {
		    // The lambda runs once per row, so every separator gets its own BoxView and cell.
		    return new DataTemplate(() =>
		    {
			    var separator = new BoxView
			    {
				    Margin = new Thickness(0d, 24d, 0d, 8d),
				    Opacity = 0.3,
				    HeightRequest = 1d,
				    Color = (Color)FindStaticResource("MainMenuItemSeparatorColor")
			    };

			    var cell = new BackgroundViewCell();
			    // Disabling the cell stops taps, and the transparent selected color keeps any
			    // highlight from showing.
			    cell.IsEnabled = false;
			    cell.SetValue(BackgroundViewCell.SelectedBackgroundColorProperty, Color.Transparent);
			    cell.View = separator;
			    return cell;
		    });
	    }

	    /// <summary>
	    /// Local resources take precedence over application ones; if neither holds the key, a
	    /// XamlParseException is thrown.
	    /// </summary>
	    private object FindStaticResource(string key)
	    {
		    if (Resources != null && Resources.TryGetValue(key, out var value))
		    {
			    return value;
		    }

		    if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
		    {
			    return value;
		    }

		    throw new XamlParseException($"StaticResource not found for key {key}");
	    }
    }
}
