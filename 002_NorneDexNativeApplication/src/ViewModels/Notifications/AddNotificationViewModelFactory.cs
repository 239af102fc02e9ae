/*
 * Factory that turns notifications of type "Ad" into ad notification view models, relying on the
 * base factory's match-then-create sequence and its case-insensitive comparison.
 */
using NorneDex.Native.Application.ViewModels.Lists;
using NorneDex.Shared.DTO.Notifications;

using System.Collections.Generic;

namespace NorneDex.Native.Application.ViewModels.Notifications
{
    internal class AddNotificationViewModelFactory : NotificationBaseViewModelFactory
    {
        protected override IEnumerable<string> ExpectedNotificationTypes => new[]
        {
            "Ad"
        };

        protected override ListItemViewModel CreateConcreteType(Notification notification) => new AdNotificationViewModel(notification);
    }
}
