/*
 * Defines a ContentView whose whole layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;

using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditorSeparator : ContentView
    {
        public EditorSeparator()
        {
            // Loads the XAML layout; without this call the view has no content.
            InitializeComponent();
        }
    }
}
