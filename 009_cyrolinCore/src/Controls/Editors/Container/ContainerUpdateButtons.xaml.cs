/*
 * Code-behind for a Grid whose child views are all defined in its paired, precompiled XAML markup.
 */
namespace cyrolin.Core.Controls.Editors.Container
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContainerUpdateButtons : Grid
    {
        public ContainerUpdateButtons()
        {
            // Builds the child views from that markup; without this call the grid stays empty.
            this.InitializeComponent();
        }
    }
}
