/*
 * Code-behind for a Frame whose content is declared in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BackgroundImageElement : Frame
    {
        public BackgroundImageElement()
        {
            // Builds the markup's elements; named children stay null until this call.
            InitializeComponent();
        }
    }
}
