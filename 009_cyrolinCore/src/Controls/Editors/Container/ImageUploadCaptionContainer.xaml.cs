/*
 * A Grid whose XAML is compiled at build time, with a constructor that only loads that layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Editors.Container
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageUploadCaptionContainer : Grid
    {
        public ImageUploadCaptionContainer() => InitializeComponent();
    }
}
