/*
 * Code-behind pairing compiled XAML markup with ListContainer behavior.
 */
using cyrolin.Core.Controls.Editors.Container;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapElement : ListContainer
    {
        /// <summary>
        /// InitializeComponent builds the XAML-declared content; without this call that content is
        /// never created.
        /// </summary>
        public MapElement() => InitializeComponent();
    }
}
