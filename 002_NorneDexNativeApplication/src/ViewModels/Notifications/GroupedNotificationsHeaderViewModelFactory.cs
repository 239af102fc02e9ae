/*
 * Factory mapping both header notification types, recent and read, onto one header view model
 * class; matching against these strings is case-insensitive through the base factory.
 */
using NorneDex.Native.Application.ViewModels.Lists;
using NorneDex.Shared.DTO.Notifications;

using System.Collections.Generic;

namespace NorneDex.Native.Application.ViewModels.Notifications
{
    internal class GroupedNotificationsHeaderViewModelFactory : NotificationBaseViewModelFactory
    {
        protected override IEnumerable<string> ExpectedNotificationTypes => new[]
        {
            "Recent notifications header",
            "Read notifications header"
        };

        protected override ListItemViewModel CreateConcreteType(Notification notification) => new NotificationsHeaderViewModel(notification);
    }
}
