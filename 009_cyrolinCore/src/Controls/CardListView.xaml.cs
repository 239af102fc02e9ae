/*
 * A ListView subclass whose layout comes from its paired XAML markup.
 */
using Xamarin.Forms.Xaml;

using Xamarin.Forms;

using Syncfusion.SfDataGrid.XForms;

using NorneDex.Native.Application.Constants;

using FFImageLoading.Forms;

using cyrolin.Core.Converters;

namespace cyrolin.Core.Controls
{
    public partial class CardListView : ListView
    {
        public CardListView()
        {
            // Builds the elements declared in the XAML into this view.
            InitializeComponent();
        }
    }
}
