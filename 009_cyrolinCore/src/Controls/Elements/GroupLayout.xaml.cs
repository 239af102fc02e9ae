/*
 * Code-behind for a shadowed container that exposes a layout element declared in its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using cyrolin.Core.Controls.Editors.Container;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GroupLayout : ElementShadowContainer
    {
        public Layouts.AppGroupLayout AppGroupLayout
        {
            // The field is set by InitializeComponent, which the constructor calls.
            get { return appGroupLayout; }
        }

		public GroupLayout ()
		{
			InitializeComponent ();
		}
    }
}
