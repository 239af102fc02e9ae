using NorneDex.Native.Application.ViewModels.Notifications;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Chooses the notification template by item: ads have their own, every other notification
  /// shows as a notification.
  /// </summary>
  public class NotificationListTemplateSelector : DataTemplateSelector
  {
    public DataTemplate NotificationTemplate { get; set; }

    public DataTemplate AdTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
      if (item is AdNotificationViewModel)
        return AdTemplate;
      return NotificationTemplate;
    }
  }
}
