using System.Reactive.Linq;
using cyrolin.Core.Controls.Editors.Container;
using cyrolin.Core.Controls.Editors.Element;
using cyrolin.Core.Controls.Layout;
using cyrolin.Core.ExtendedContracts;
using By = NorneDex.Native.Configuration.Xaml.Binding.By;

namespace cyrolin.Core.Controls.Elements
{
    public partial class CardList : ListContainer
    {
    }
}
