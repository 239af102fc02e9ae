/*
 * Dashboard view whose title bar button sends the function menu back to its previous page.
 */
using NorneDex.Native.Application;
using System;
using Xamarin.Forms;

namespace cyrolin.Core.Views.FunctionPages
{
    public partial class DashboardFunctionPage : ContentView
    {
        public DashboardFunctionPage()
        {
            InitializeComponent();
        }
        private void TitleBar_ButtonClicked(object sender, System.EventArgs e)
        {
            // This view does not navigate itself; it hands navigation to the shared service.
            ServiceLocator.NavigationService.FunctionMenuNavigateBack();
        }
    }
}
