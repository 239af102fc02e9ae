using NorneDex.Native.Application.ViewModels.MainMenu;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Chooses the main menu template by item: headers and spacers have their own, every other item
  /// shows as a menu item.
  /// </summary>
  public class MenuItemTemplateSelector : DataTemplateSelector
  {
    public DataTemplate ItemTemplate { get; set; }

    public DataTemplate HeaderTemplate { get; set; }

    public DataTemplate SpacerTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
      if (item is MainMenuHeaderViewModel)
        return HeaderTemplate;
      if (item is MainMenuSpacerViewModel)
        return SpacerTemplate;
      return ItemTemplate;
    }
  }
}
