/*
 * Code-behind for a XAML error view with bindable Text and HasDashedBorder properties, where
 * HasDashedBorder recolours the border element named in the XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls
{
    /// <summary>
    /// Shows an error text, optionally inside a dashed frame of the same colour.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ErrorView : ContentView
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(ErrorView));

        /// <summary>
        /// Defaults to false, and the callback runs only when the value changes, so the border
        /// keeps its XAML colour until the property is first changed.
        /// </summary>
        public static readonly BindableProperty HasDashedBorderProperty =
            BindableProperty.Create(nameof(HasDashedBorder), typeof(bool), typeof(ErrorView), false,
                propertyChanged: (s, oldValue, newValue) => ((ErrorView)s).UpdateBorder());

        public ErrorView()
        {
            InitializeComponent();
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public bool HasDashedBorder
        {
            get => (bool)GetValue(HasDashedBorderProperty);
            set => SetValue(HasDashedBorderProperty, value);
        }

        private void UpdateBorder()
        {
            // The "AgnosticRedColor" key must exist in the application resources, or this lookup
            // throws.
            border.BorderColor = HasDashedBorder ? (Color)Application.Current.Resources["AgnosticRedColor"] : Color.Transparent;
        }
    }
}
