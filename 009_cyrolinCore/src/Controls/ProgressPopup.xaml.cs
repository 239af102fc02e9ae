using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls
{
    /// <summary>
    /// Shows the text and progress of a long operation with a button that cancels it; bound to a
    /// ProgressPopupViewModel.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProgressPopup : ContentView
    {
        public ProgressPopup()
        {
            InitializeComponent();
        }
    }
}
