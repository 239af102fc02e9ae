using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace cyrolin.Core.Controls
{
    [XamlFilePath("Controls\\CardListView.xaml")]
    public partial class CardListView : ListView
    {
    }
}
