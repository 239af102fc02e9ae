/*
 * Code-behind for a Xamarin.Forms ContentView whose layout comes from its XAML markup.
 */
using Xamarin.Forms;

namespace cyrolin.Core.Views
{
    public partial class MainMenu : ContentView
    {
        public MainMenu()
        {
            // Loads the XAML layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
