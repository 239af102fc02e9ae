/*
 * Builds its own content in code: a bold centred label bound to Title, and a tap recognizer bound
 * to Command and CommandParameter. All of these bindings use the entry itself as their source.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace cyrolin.Core.Controls.Elements
{
    /// <summary>
    /// The entry below the cards of a card list that adds a card: it shows its title, and a tap
    /// runs Command with CommandParameter. It is shown only while it has a command to run.
    /// </summary>
    public class AddCardEntry : ContentView
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(AddCardEntry));

        /// <summary>
        /// Visibility follows the command: setting a command shows the entry, and setting null
        /// hides it again. The callback runs only when the value changes.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(AddCardEntry),
                propertyChanged: (bindable, oldValue, newValue) => ((AddCardEntry)bindable).IsVisible = newValue != null);

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(AddCardEntry));

        public AddCardEntry()
        {
            // Needed because the Command callback never runs while Command keeps its null default.
            IsVisible = false;
            Padding = new Thickness(15);

            var titleLabel = new Label { HorizontalTextAlignment = TextAlignment.Center, FontAttributes = FontAttributes.Bold };
            // source: this makes the label and the tap read the entry's own properties, whatever
            // BindingContext the entry inherits.
            titleLabel.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
            Content = titleLabel;

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Command), source: this));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(CommandParameter), source: this));
            GestureRecognizers.Add(tap);
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }
    }
}
