using cyrolin.Core.ViewModels.Pages;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Chooses the home page template of a page: the search page has its own, every other card page
  /// shows as a card page.
  /// </summary>
  public class HomePageTemplateSelector : DataTemplateSelector
  {
    public DataTemplate CardPageTemplate { get; set; }

    public DataTemplate SearchPageTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
      if (item is SearchPageViewModel)
        return SearchPageTemplate;
      return CardPageTemplate;
    }
  }
}
