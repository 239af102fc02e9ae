/*
 * Code-behind for a StackLayout whose layout comes entirely from its XAML markup; the class is
 * hidden from design-time tooling.
 */
using System.ComponentModel;
using System.Linq;
using cyrolin.Core.Interfaces.Elements.Editor;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Skip)]
    [DesignTimeVisible(false)]
    public partial class ScheduleControl : StackLayout
    {
        public ScheduleControl()
        {
            // Because XamlCompilation is set to Skip, this call parses the XAML at runtime.
            InitializeComponent();
        }
    }
}
