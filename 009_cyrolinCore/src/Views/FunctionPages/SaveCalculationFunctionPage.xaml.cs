/*
 * Code-behind for a compiled XAML view whose title-bar button handler steps the function menu back
 * through the shared navigation service.
 */
using NorneDex.Native.Application;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.FunctionPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SaveCalculationFunctionPage : ContentView
    {
        public SaveCalculationFunctionPage()
        {
            InitializeComponent();
        }
        
        private void TitleBar_ButtonClicked(object sender, System.EventArgs e)
        {
            // The view keeps no navigation reference; it uses the static locator's service.
            ServiceLocator.NavigationService.FunctionMenuNavigateBack();
        }
    }
}
