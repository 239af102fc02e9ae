/*
 * Code-behind for a content view with XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.PageViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentView
    {
        public AboutPage()
        {
            // Builds the XAML-declared children; they don't exist before this call.
            InitializeComponent();
        }
    }
}
