/*
 * Code-behind for an element in a shadow container whose content is defined in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using cyrolin.Core.Controls.Editors.Container;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HtmlElement : ElementShadowContainer
    {
		public HtmlElement ()
		{
			InitializeComponent ();
		}
	}
}
