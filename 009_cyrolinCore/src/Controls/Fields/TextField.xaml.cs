/*
 * Code-behind for a XAML content view whose constructor only loads its compiled markup through
 * InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Fields
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextField : ContentView
    {
        public TextField()
        {
            InitializeComponent();
        }
    }
}
