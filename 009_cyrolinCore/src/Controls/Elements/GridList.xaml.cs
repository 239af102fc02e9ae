/*
 * Code-behind for a list container whose visual content is declared in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GridList : Controls.Editors.Container.ListContainer
    {
        public GridList ()
        {
            InitializeComponent ();
        }
    }
}
