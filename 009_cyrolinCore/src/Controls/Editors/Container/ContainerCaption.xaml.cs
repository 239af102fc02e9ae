/*
 * Code-behind for a StackLayout whose content is declared in its paired XAML, which is compiled at
 * build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using cyrolin.Core.Controls.Elements;
using cyrolin.Core.Converters;

namespace cyrolin.Core.Controls.Editors.Container
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ContainerCaption : StackLayout
	{
		public ContainerCaption ()
		{
			InitializeComponent ();
		}
	}
}
