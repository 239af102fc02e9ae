/*
 * Xamarin.Forms content view whose layout comes entirely from its paired XAML.
 */
using System.Reactive.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Views.PageViews
{
    public partial class ChartPage : ContentView
    {
        public ChartPage()
        {
            // Builds the XAML-declared elements; named children are null until this runs.
            InitializeComponent();
        }
    }
}
