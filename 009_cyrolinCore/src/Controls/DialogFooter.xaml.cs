/*
 * XAML-compiled footer view that exposes an inner layout's children as Buttons.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls
{
    using System.Collections.Generic;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DialogFooter : ContentView
    {
        /// <summary>
        /// This is a live collection, so views added here appear in the footer.
        /// </summary>
        public IList<View> Buttons => this.buttonLayout.Children;

        public DialogFooter()
        {
            InitializeComponent();
        }
    }
}
