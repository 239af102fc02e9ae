using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Elements
{
    /// <summary>
    /// A <see cref="TextElement"/> whose text can be selected while it is enabled.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectableTextElement : SelectableLabel
    {
        public SelectableTextElement()
        {
            InitializeComponent();
        }
    }
}
