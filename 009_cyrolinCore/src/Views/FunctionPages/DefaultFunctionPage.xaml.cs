using NorneDex.Native.Application;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.FunctionPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DefaultFunctionPage : ContentView
    {
        public DefaultFunctionPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised by the title bar's back button, which shows only while CanGoBack is true.
        /// </summary>
        private void TitleBar_ButtonClicked(object sender, System.EventArgs e)
        {
            ServiceLocator.NavigationService.FunctionMenuNavigateBack();
        }
    }
}
