/*
 * Code-behind for a XAML view compiled at build time; its constructor only loads the markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.PageViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WelcomePage : ContentView
    {
        public WelcomePage()
        {
            // Without this call, the controls declared in the XAML are never created.
            InitializeComponent();
        }
    }
}
