/*
 * Constructs the checkbox view whose layout comes from its XAML markup.
 */
using Xamarin.Forms;

namespace cyrolin.Core.Controls.Elements
{
    public partial class CheckBox
    {
        public CheckBox()
        {
            // Loads the XAML-declared content; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
