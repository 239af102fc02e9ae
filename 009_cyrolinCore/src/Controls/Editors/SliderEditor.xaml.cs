/*
 * Partial class backing XAML compiled at build time; its constructor only builds the view from
 * that markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfRangeSlider.XForms;
using cyrolin.Core.Effects;

namespace cyrolin.Core.Controls.Editors
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SliderEditor
    {
        public SliderEditor()
        {
            // Creates the XAML-declared elements; fields for named elements stay null until this
            // call runs.
            InitializeComponent();
        }
    }
}
