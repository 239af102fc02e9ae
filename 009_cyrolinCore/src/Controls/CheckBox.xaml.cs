/*
 * A tappable view with a two-way bindable IsChecked flag. Each tap flips the flag, and each change
 * of the flag swaps the glyph in the icon label. Text is a separate one-way bindable string.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CheckBox : ContentView
	{
		/// <summary>
		/// The change callback refreshes the icon whether the new value comes from a binding, from
		/// code or from a tap.
		/// </summary>
		public static readonly BindableProperty IsCheckedProperty =
			 BindableProperty.Create("IsChecked", typeof(bool), typeof(CheckBox), default(bool), propertyChanged: (s, oldValue, newValue) => ((CheckBox)s).UpdateIcon(), defaultBindingMode: BindingMode.TwoWay);
		public bool IsChecked
		{
			get { return (bool)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}
		public static readonly BindableProperty TextProperty =
			 BindableProperty.Create("Text", typeof(string), typeof(CheckBox), null, defaultBindingMode: BindingMode.OneWay);
		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}
		public CheckBox()
		{
			InitializeComponent();
			// The change callback does not run for the default false value, so the first glyph
			// must be set here.
			UpdateIcon();
		}
		void UpdateIcon()
		{
			if (IsChecked)
			{
				icon.Text ="\ue619";
			}
			else
			{
				icon.Text = "\ue61a";
			}
		}

		void CheckBoxTapped(object sender, EventArgs e)
		{
			// Assigning through the bindable property fires the icon update and pushes the new
			// value back to a two-way bound source.
			IsChecked = !IsChecked;
		}
	}
}
