/*
 * A Xamarin.Forms Label subclass whose XAML is compiled at build time and applied on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextElement : Label
    {
        public TextElement()
        {
            InitializeComponent();
        }
    }
}
