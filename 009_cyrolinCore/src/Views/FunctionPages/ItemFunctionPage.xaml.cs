/*
 * Builds the compiled XAML view on construction, and when the title bar button is clicked, steps
 * back in the function menu through the shared navigation service.
 */
using System;
using NorneDex.Native.Application;
using cyrolin.Core.Behaviors;
using cyrolin.Core.Controls;
using cyrolin.Core.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.FunctionPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemFunctionPage
    {
        public ItemFunctionPage()
        {
            InitializeComponent();
        }

        void TitleBar_ButtonClicked(object sender, EventArgs e)
        {
            ServiceLocator.NavigationService.FunctionMenuNavigateBack();
        }
    }
}
