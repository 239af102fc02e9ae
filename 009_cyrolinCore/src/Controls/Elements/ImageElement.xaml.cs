/*
 * Image form element view, built from XAML and drawn inside a shadow container, which plays the
 * shared appear animation on request.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using cyrolin.Core.Legacy.Basic;
using cyrolin.Core.Legacy.Elements;
using static cyrolin.Core.Animations.ViewAnimation;

namespace cyrolin.Core.Controls.Elements {
	public partial class ImageElement : cyrolin.Core.Controls.Editors.Container.ElementShadowContainer, IFormElementView {

		public ImageElement () {
			// Builds the XAML-defined layout, so it must run before any named child controls are
			// used.
			InitializeComponent ();
		}

		public void PlayAnimation(int playTime) {
			ElementAppear.Animate(this);
		}
	}
}
