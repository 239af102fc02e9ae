/*
 * Xamarin.Forms content view whose compiled XAML is built on construction; its title bar button
 * returns the function menu to its previous page.
 */
namespace cyrolin.Core.Views.FunctionPages
{
    using global::Xamarin.Forms;
    using global::Xamarin.Forms.Xaml;
    using NorneDex.Native.Application;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadCalculationItemFunctionPage : ContentView
    {
        /// <summary>
        /// Named XAML elements exist only after InitializeComponent runs.
        /// </summary>
        public LoadCalculationItemFunctionPage() => this.InitializeComponent();

        private void TitleBar_ButtonClicked(object sender, System.EventArgs e) => ServiceLocator.NavigationService.FunctionMenuNavigateBack();
    }
}
