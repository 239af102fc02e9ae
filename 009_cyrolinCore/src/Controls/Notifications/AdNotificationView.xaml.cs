/*
 * A Xamarin.Forms list cell whose content comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Notifications
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdNotificationView : ViewCell
    {
        public AdNotificationView()
        {
            // Builds the view tree declared in the XAML.
            InitializeComponent();
        }
    }
}
