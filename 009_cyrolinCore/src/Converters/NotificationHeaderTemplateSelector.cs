using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Gives the group header template of the notifications list for every group.
  /// </summary>
  public class NotificationHeaderTemplateSelector : DataTemplateSelector
  {
    public DataTemplate NotificationsGroupHeaderTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
      return NotificationsGroupHeaderTemplate;
    }
  }
}
