/*
 * Creates a control whose layout is declared in XAML, compiled at build time, on top of
 * ElementShadowContainer.
 */
using cyrolin.Core.Controls.Editors.Container;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Placeholder : ElementShadowContainer
    {

        public Placeholder()
        {
            // Builds the elements declared in the XAML; named elements are unset until this runs.
            InitializeComponent();
        }

    }
}
