/*
 * Code-behind of the settings view; the constructor only builds the XAML-compiled content.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.PageViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentView
    {
        public SettingsPage()
        {
            InitializeComponent();
        }
    }
}
