/*
 * Code-behind for a header element in a shadow container, with its markup loaded from compiled
 * XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using cyrolin.Core.Controls.Editors.Container;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HeaderItem : ElementShadowContainer
    {
        public HeaderItem()
        {
            InitializeComponent();
        }
    }
}
