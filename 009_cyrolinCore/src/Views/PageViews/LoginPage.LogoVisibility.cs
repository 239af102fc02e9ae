/*
 * Registers a two-way bindable bool that stores whether LoginPage shows its logo, defaulting to
 * true.
 */
using System.IO;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using NorneDex.Shared.Util;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace cyrolin.Core.Views.PageViews
{
	public partial class LoginPage : ContentView
	{
		/// <summary>
		/// TwoWay lets changes set on this view flow back to a bound source, unless a binding sets
		/// its own mode.
		/// </summary>
		public static readonly BindableProperty LogoVisibilityProperty =
			BindableProperty.Create("LogoVisibility",
				typeof(bool), typeof(LoginPage), true,
				defaultBindingMode: BindingMode.TwoWay);
	}
}
