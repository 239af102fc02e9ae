namespace NorneDex.Native.Application.ViewModels.Lists
{
    /// <summary>
    /// Marker type that lets headers sit in the same lists as items.
    /// </summary>
    public class ListItemsHeaderViewModel : ListItemViewModel
    {
    }
}
