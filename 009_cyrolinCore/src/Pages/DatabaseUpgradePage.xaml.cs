/*
 * Xamarin.Forms page whose layout comes entirely from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace cyrolin.Core.Pages {
	
	
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DatabaseUpgradePage : ContentPage {
		public DatabaseUpgradePage() {
			// Builds the XAML-defined controls, which must happen before any named element is
			// accessed.
			this.InitializeComponent();
		}
	}
}
