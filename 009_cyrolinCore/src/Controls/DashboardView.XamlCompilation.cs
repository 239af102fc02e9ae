using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using cyrolin.Core.Converters;
using Syncfusion.SfChart.XForms;

namespace cyrolin.Core.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardView : ContentView
    {
    }
}
