/*
 * Xamarin.Forms view whose title bar button takes the function menu back a step through the
 * service locator's navigation service.
 */
using NorneDex.Native.Application;
using Xamarin.Forms;

namespace cyrolin.Core.Views.FunctionPages
{
    public partial class CommentsFunctionPage : ContentView
    {
        public CommentsFunctionPage()
        {
            // Loads the XAML layout, including the title bar whose click event the handler below
            // receives.
            InitializeComponent();
        }

        private void TitleBar_ButtonClicked(object sender, System.EventArgs e)
        {
            ServiceLocator.NavigationService.FunctionMenuNavigateBack();
        }
    }
}
