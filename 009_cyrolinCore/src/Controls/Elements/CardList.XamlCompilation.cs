using System.Dynamic;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using cyrolin.Core.Controls.Editors.Container;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardList : ListContainer
    {
    }
}
