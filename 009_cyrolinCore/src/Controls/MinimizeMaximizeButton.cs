/*
 * Icon-only toggle built in code: a label shows an arrow glyph chosen from CurrentAction, a tap
 * gesture flips CurrentAction, and then Tapped reports the action that was offered.
 */
using System;
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    /// <summary>
    /// A button that switches between offering to maximise and offering to minimise. A tap
    /// reports the action it offered and then offers the other one.
    /// </summary>
    public class MinimizeMaximizeButton : ContentView
    {
        public enum Actions
        {
            ToMaximize,
            ToMinimize
        }

        public class TappedEventArgs : EventArgs
        {
            public TappedEventArgs(Actions action)
            {
                Action = action;
            }

            public Actions Action { get; }
        }

        /// <summary>
        /// The callback fires only on a real change, so the default ToMaximize never triggers it
        /// and the constructor must set the first glyph itself.
        /// </summary>
        public static readonly BindableProperty CurrentActionProperty =
            BindableProperty.Create(nameof(CurrentAction), typeof(Actions), typeof(MinimizeMaximizeButton), Actions.ToMaximize,
                propertyChanged: (s, oldValue, newValue) => ((MinimizeMaximizeButton)s).UpdateIcon());

        private readonly Label _icon;

        public event EventHandler<TappedEventArgs> Tapped;

        public MinimizeMaximizeButton()
        {
            // Expects an "IconLabelStyle" entry in the application resources; the lookup throws
            // without it.
            _icon = new Label
            {
                Style = (Style)Application.Current.Resources["IconLabelStyle"],
                FontSize = 20,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Content = _icon;

            var tap = new TapGestureRecognizer();
            tap.Tapped += OnTapped;
            GestureRecognizers.Add(tap);

            // Must run after _icon is assigned, because UpdateIcon writes to the label.
            UpdateIcon();
        }

        public Actions CurrentAction
        {
            get => (Actions)GetValue(CurrentActionProperty);
            set => SetValue(CurrentActionProperty, value);
        }

        private void OnTapped(object sender, EventArgs e)
        {
            var action = CurrentAction;
            // The state flips before the event is raised, so handlers see the new state in
            // CurrentAction but the old one in the arguments; for example, a tap on ToMaximize
            // raises Action ToMaximize while CurrentAction already reads ToMinimize.
            CurrentAction = action == Actions.ToMaximize ? Actions.ToMinimize : Actions.ToMaximize;
            Tapped?.Invoke(this, new TappedEventArgs(action));
        }

        private void UpdateIcon()
        {
            // Expand and compress arrows of the icon font.
            _icon.Text = CurrentAction == Actions.ToMaximize ? "\uF065" : "\uF066";
        }
    }
}
