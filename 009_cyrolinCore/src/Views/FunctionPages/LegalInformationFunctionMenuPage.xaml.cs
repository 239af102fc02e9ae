/*
 * Code-behind for a XAML content view whose title bar click sends the function menu back one step
 * through the shared navigation service.
 */
using NorneDex.Native.Application;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.FunctionPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LegalInformationFunctionMenuPage : ContentView
    {
        #region Initialization

        public LegalInformationFunctionMenuPage()
        {
            // Builds the XAML-defined elements before anything else uses them.
            InitializeComponent();
        }

        #endregion

        #region Eventhandling

        private void TitleBar_ButtonClicked(object sender, EventArgs e)
        {
            // Ignores sender and arguments, so every click navigates back.
            ServiceLocator.NavigationService.FunctionMenuNavigateBack();
        }

        #endregion
    }
}
