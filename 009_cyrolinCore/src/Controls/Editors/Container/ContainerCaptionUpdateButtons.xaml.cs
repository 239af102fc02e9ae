/*
 * Code-behind for a Grid whose children are declared in its paired XAML file.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using cyrolin.Core.Controls.Elements;
using cyrolin.Core.Controls.Editors.Container;
using cyrolin.Core.Converters;

namespace cyrolin.Core.Controls.Editors.Container
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ContainerCaptionUpdateButtons : Grid
	{
		public ContainerCaptionUpdateButtons ()
		{
			// Builds the children declared in the XAML; named elements stay null until this runs.
			InitializeComponent ();
		}
	}
}
