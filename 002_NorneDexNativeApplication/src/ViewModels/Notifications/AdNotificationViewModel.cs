/*
 * Notification list item for ad notifications, adding nothing to the shared base notification
 * mapping.
 */
using NorneDex.Shared.DTO.Notifications;

namespace NorneDex.Native.Application.ViewModels.Notifications
{
    public class AdNotificationViewModel : NotificationBaseViewModel
    {
        public AdNotificationViewModel(Notification notification) : base(notification) { }
    }
}
