/*
 * Code-behind for an editor view defined in compiled XAML, deriving from ElementShadowContainer
 * and adding no logic beyond loading its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Editors
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignatureUploadEditor : cyrolin.Core.Controls.Editors.Container.ElementShadowContainer
    {
        public SignatureUploadEditor()
        {
            // Builds the elements declared in the paired XAML, so named elements stay null until
            // this call runs.
            InitializeComponent();
        }
    }
}
