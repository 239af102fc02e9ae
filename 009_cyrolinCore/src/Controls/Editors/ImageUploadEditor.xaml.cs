/*
 * Code-behind whose constructor only loads the compiled XAML layout onto a shadow-container base
 * view.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using cyrolin.Core.MarkupExtensions;
namespace cyrolin.Core.Controls.Editors
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageUploadEditor : Container.ElementShadowContainer
    {
        public ImageUploadEditor()
        {
            // Elements named in the XAML stay null until this call runs.
            InitializeComponent();
        }
    }
}
