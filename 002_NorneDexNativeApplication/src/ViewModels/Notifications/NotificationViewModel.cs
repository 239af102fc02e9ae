using System.Windows.Input;
using NorneDex.Shared.DTO.Notifications;

namespace NorneDex.Native.Application.ViewModels.Notifications
{
    /// <summary>
    /// A notification about an app or an invitation, with the badge of the user who caused it.
    /// </summary>
    public class NotificationViewModel : NotificationBaseViewModel
    {
        /// <summary>
        /// Null when the notification names no creator, which hides the badge.
        /// </summary>
        public UserBadgeViewModel UserBadge { get; }

        /// <summary>
        /// The notifications page's command, which a tap on this notification runs.
        /// </summary>
        public ICommand NotificationSelectedCommand
        {
            get => _notificationSelectedCommand;
            set => SetProperty(ref _notificationSelectedCommand, value);
        }

        private ICommand _notificationSelectedCommand;

        public NotificationViewModel(Notification notification) : base(notification)
        {
            if (!string.IsNullOrWhiteSpace(notification.CreatorName))
            {
                UserBadge = new UserBadgeViewModel(notification.CreatorName);
            }
        }
    }
}
