/*
 * Code-behind for a Xamarin.Forms page that loads its compiled XAML and, whenever a CollectionView
 * resizes, hands that view to CollectionViewExtensions.CalculateSpan.
 */
using cyrolin.Core.Controls;
using NorneDex.Shared.DTO.Model.CardElements;
using NorneDex.Shared.DTO.Model.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.PageViews {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HomePage {
		public HomePage() {
			InitializeComponent();
		}

		private void CollectionView_SizeChanged(object sender, System.EventArgs e) {
			var c = sender as CollectionView;
			// Returns early for any other sender, so CalculateSpan never receives the null from a
			// failed cast.
			if (!(sender is CollectionView)) {
				return;
			}

			CollectionViewExtensions.CalculateSpan(c);
		}
	}
}
