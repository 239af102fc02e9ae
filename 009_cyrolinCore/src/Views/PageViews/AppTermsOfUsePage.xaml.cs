/*
 * A content view whose layout comes entirely from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.PageViews {

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AppTermsOfUsePage : ContentView 
    { 
        public AppTermsOfUsePage()
        {
            // Builds the XAML-declared elements; without this call the view shows nothing.
            InitializeComponent();
        }
    }
}
