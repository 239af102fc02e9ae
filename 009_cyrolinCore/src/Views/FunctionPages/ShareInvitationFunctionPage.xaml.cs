/*
 * A Xamarin.Forms view whose only code-behind behaviour is going back in the function menu when
 * its title bar button is clicked.
 */
using System;
using NorneDex.Native.Application;
using Xamarin.Forms;

namespace cyrolin.Core.Views.FunctionPages
{
    public partial class ShareInvitationFunctionPage : ContentView
    {
        public ShareInvitationFunctionPage()
        {
            InitializeComponent();
        }

        #region Event Handling

        private void TitleBar_ButtonClicked(object sender, EventArgs e)
        {
            // Back navigation goes through the app-wide navigation service reached via the service
            // locator.
            ServiceLocator.NavigationService.FunctionMenuNavigateBack();
        }

        #endregion Event Handling
    }
}
