/*
 * A Grid whose constructor only loads the layout declared in its paired XAML file.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Editors.Container
{
    public partial class ElementContainerGrid : Grid
    {
        public ElementContainerGrid()
        {
            InitializeComponent();
        }
    }
}
