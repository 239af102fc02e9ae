using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    public partial class DashboardView : ContentView
    {
    }
}
