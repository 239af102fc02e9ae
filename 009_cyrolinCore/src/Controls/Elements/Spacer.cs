/*
 * Grid-based container element that adds no behaviour beyond loading its compiled XAML layout.
 */
namespace cyrolin.Core.Controls.Elements
{
    using Xamarin.Forms.Xaml;
    using cyrolin.Core.Controls.Editors.Container;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Spacer : ElementContainerGrid
    {
        public Spacer()
        {
            // Builds the XAML-declared content, so it must run before the control is used.
            this.InitializeComponent();
        }
    }
}
