/*
 * Code-behind for a Xamarin.Forms content view whose XAML layout is compiled at build time.
 */
namespace cyrolin.Core.Views.PageViews
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    using cyrolin.Core.Controls;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChartPageLegacy : ContentView
    {
        public ChartPageLegacy()
        {
            // Creates the elements declared in the XAML, so named children exist only after this
            // call.
            InitializeComponent();
        }
    }
}
