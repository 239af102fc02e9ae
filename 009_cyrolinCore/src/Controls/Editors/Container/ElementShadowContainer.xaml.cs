/*
 * A Sharpnado.Shades shadow container whose constructor only loads the markup declared in its
 * XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Editors.Container
{
	public partial class ElementShadowContainer : Sharpnado.Shades.Shadows
	{
		public ElementShadowContainer()
		{
			InitializeComponent();
		}
	}
}
