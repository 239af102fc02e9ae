/*
 * Xamarin.Forms content view whose title bar click handler asks the shared navigation service to
 * go back one step in the function menu.
 */
using NorneDex.Native.Application;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.FunctionPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShareFunctionPage : ContentView
    {
        public ShareFunctionPage()
        {
            // Builds the view from its compiled XAML before the page is used.
            InitializeComponent();
        }

        private void TitleBar_ButtonClicked(object sender, System.EventArgs e)
        {
            ServiceLocator.NavigationService.FunctionMenuNavigateBack();
        }
    }
}
