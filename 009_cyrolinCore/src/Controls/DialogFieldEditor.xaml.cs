/*
 * XAML-compiled content view whose constructor only loads the layout defined in its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DialogFieldEditor : ContentView
    {
        public DialogFieldEditor()
        {
            InitializeComponent();
        }
    }
}
