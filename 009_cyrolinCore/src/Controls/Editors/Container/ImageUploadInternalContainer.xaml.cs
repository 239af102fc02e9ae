/*
 * Code-behind for a StackLayout whose child views come from its compiled XAML, which it loads on
 * construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Editors.Container {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageUploadInternalContainer : StackLayout {
        public ImageUploadInternalContainer() {
            // Loads the paired XAML markup; without this call the declared children are never
            // created.
            InitializeComponent();
        }
    }
}
