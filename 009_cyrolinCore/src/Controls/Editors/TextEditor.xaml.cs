/*
 * Code-behind for a XAML view deriving from ElementShadowContainer, with its markup compiled at
 * build time.
 */
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Editors
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextEditor : Container.ElementShadowContainer
    {
        public TextEditor()
        {
            // Builds the child elements declared in the matching XAML file.
            InitializeComponent();
        }
    }
}
