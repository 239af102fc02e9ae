/*
 * Code-behind for a ListContainer subclass whose content is declared only in its XAML markup.
 */
using cyrolin.Core.Controls.Editors.Container;
using cyrolin.Core.Interfaces.Controls;
using cyrolin.Core.Interfaces.Elements.Editor;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Elements
{
    public partial class ScheduleElement : ListContainer
    {
        public ScheduleElement()
        {
            // Builds the XAML-declared children after the base ListContainer constructor has
            // already run.
            InitializeComponent();
        }
    }
}
