/*
 * Code-behind for a Grid built from its paired XAML, which is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Editors.Container
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ContainerNoUpdateButtons : Grid
	{
		public ContainerNoUpdateButtons ()
		{
			InitializeComponent ();
		}
	}
}
