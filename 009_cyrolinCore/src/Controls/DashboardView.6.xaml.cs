using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardView : ContentView
    {
    }
}
