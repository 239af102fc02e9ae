/*
 * Code-behind for a XAML-defined ContentView whose constructor only builds the markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.PageViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FullscreenImagePage : ContentView
    {
        public FullscreenImagePage()
        {
            // Creates the controls declared in XAML; skipping this leaves the view empty.
            InitializeComponent();
        }
    }
}
