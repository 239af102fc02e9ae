/*
 * Code-behind for a XAML-defined list control built on ListContainer, with its XAML compiled at
 * build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using cyrolin.Core.Controls.Editors.Container;

using System.Runtime.CompilerServices;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class CardList : ListContainer
    {
        public CardList ()
        {
            // Builds the child elements declared in the XAML; they don't exist until this runs.
            InitializeComponent ();
        }
    }
}
