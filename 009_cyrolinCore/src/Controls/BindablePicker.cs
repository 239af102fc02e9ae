using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    /// <summary>
    /// The picker of the toggle editor: its items, the selected item and the text shown for each
    /// come from bindings (ItemsSource, SelectedItem, ItemDisplayBinding), as Picker holds them.
    /// </summary>
    public class BindablePicker : Picker
    {
    }
}
