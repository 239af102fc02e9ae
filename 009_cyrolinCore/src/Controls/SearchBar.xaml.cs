/*
 * Wraps a compiled-XAML layout in a reusable view and exposes one bindable Thickness property that
 * callers can set or data-bind.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchBar : ContentView
    {
        /// <summary>
        /// No default value is given, so the property reads as an all-zero Thickness until it is
        /// set.
        /// </summary>
        public static readonly BindableProperty ButtonMarginProperty = BindableProperty.Create(
            nameof(ButtonMargin),
            typeof(Thickness),
            typeof(SearchBar));

        public Thickness ButtonMargin
        {
            get => (Thickness)GetValue(ButtonMarginProperty);
            set => SetValue(ButtonMarginProperty, value);
        }

        public SearchBar()
        {
            InitializeComponent();
        }
    }
}
