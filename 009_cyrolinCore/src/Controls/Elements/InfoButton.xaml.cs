using Xamarin.Forms;

namespace cyrolin.Core.Controls.Elements
{
    /// <summary>
    /// Describes the info button element.
    /// </summary>
    public partial class InfoButton
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InfoButton"/>
        /// </summary>
        public InfoButton()
        {
            // Loads the XAML; icon colour, size and command bind to the context.
            InitializeComponent();
        }
    }
}
