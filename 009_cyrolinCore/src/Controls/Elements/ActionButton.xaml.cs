/*
 * Code-behind for a XAML-defined button built on a shadow container; all its content comes from
 * the compiled markup.
 */
using cyrolin.Core.Controls.Editors.Container;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActionButton : ElementShadowContainer
    {
        public ActionButton()
        {
            InitializeComponent();
        }
    }
}
