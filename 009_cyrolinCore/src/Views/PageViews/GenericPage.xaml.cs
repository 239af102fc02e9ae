/*
 * Content view whose layout is declared in its paired XAML, which is compiled at build time.
 */
using System.Runtime.CompilerServices;
using System.Security.Principal;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.PageViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GenericPage : ContentView
    {
        public GenericPage()
        {
	        // Builds the XAML-declared elements; named elements stay null until this runs.
	        InitializeComponent();
        }
    }
}
