/*
 * A tappable view that exposes an icon, its background and foreground colors, and a command as
 * bindable properties, so pages can set them through bindings or styles. When Grid_Tapped runs, it
 * raises the Tapped event first and then hands the tap to TappedCommand, so both code-behind
 * handlers and bound commands see each tap.
 */
using System;
using System.Windows.Input;
using NorneDex.Native.Application;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FunctionButton : ContentView
    {
        /// <summary>
        /// No default value is given, so Icon stays null until a binding or setter supplies one.
        /// </summary>
        public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(string), typeof(FunctionButton));

        public string Icon
        {
            get => (string) GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        /// <summary>
        /// Defaults to Transparent, so nothing shows behind the icon unless a color is set.
        /// </summary>
        public static readonly BindableProperty IconBackgroundColorProperty = BindableProperty.Create(nameof(IconBackgroundColor), typeof(Color), typeof(FunctionButton), Color.Transparent);

        public Color IconBackgroundColor
        {
            get => (Color) GetValue(IconBackgroundColorProperty);
            set => SetValue(IconBackgroundColorProperty, value);
        }

        public static readonly BindableProperty IconForegroundColorProperty = BindableProperty.Create(nameof(IconForegroundColor), typeof(Color), typeof(FunctionButton), Color.Transparent);

        public Color IconForegroundColor
        {
            get => (Color) GetValue(IconForegroundColorProperty);
            set => SetValue(IconForegroundColorProperty, value);
        }

        /// <summary>
        /// Optional: when left null, a tap only raises the Tapped event.
        /// </summary>
        public static readonly BindableProperty TappedCommandProperty = BindableProperty.Create(nameof(TappedCommand), typeof(ICommand), typeof(FunctionButton));

        public ICommand TappedCommand
        {
            get => (ICommand) GetValue(TappedCommandProperty);
            set => SetValue(TappedCommandProperty, value);
        }

        public event EventHandler Tapped;

        public FunctionButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Event subscribers run before the command, and the null checks let either one be absent.
        /// </summary>
        private void Grid_Tapped(object sender, EventArgs e)
        {
            Tapped?.Invoke(this, EventArgs.Empty);
            // The command always receives null as its parameter, so it must not rely on one.
            TappedCommand?.TryExecute(null);
        }
    }
}
