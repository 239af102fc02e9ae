/*
 * Code-behind pairing compiled XAML markup with ElementShadowContainer behavior, adding no logic
 * of its own.
 */
using cyrolin.Core.Controls.Editors.Container;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OutputField : ElementShadowContainer
    {
        /// <summary>
        /// The XamlCompilation attribute compiles the markup at build time, and this call loads it.
        /// </summary>
        public OutputField() => InitializeComponent();
    }
}
