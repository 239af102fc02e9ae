using cyrolin.Core.Controls.Editors.Container;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Elements
{
    public partial class ScheduleElement : ListContainer
    {
        public ScheduleElement()
        {
            // The template gives each ScheduleControl this container's BindingContext, referenced
            // through x:Name ListContainer.
            InitializeComponent();
        }
    }
}
