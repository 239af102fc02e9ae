using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.PageViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InvitationPage : ContentView
    {
        public InvitationPage()
        {
            InitializeComponent();

            // The invited resource or team is shown with the same card as everywhere else; the
            // card takes the container's binding context, the invitation's Card.
            cardContainer.Content = (View)((DataTemplate)Application.Current.Resources["AppCardTemplate"]).CreateContent();
        }
    }
}
