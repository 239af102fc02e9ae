using NorneDex.Native.Application.ViewModels.Lists;
using NorneDex.Shared.DTO.Notifications;
using System.Collections.Generic;

namespace NorneDex.Native.Application.ViewModels.Notifications
{
    /// <summary>
    /// Builds plain notification items for the four listed types; any other type has to be matched
    /// by another factory.
    /// </summary>
    class NotificationViewModelFactory : NotificationBaseViewModelFactory
    {
        protected override IEnumerable<string> ExpectedNotificationTypes => new string[] {
            "AppUpdate",
            "DataUpdate",
            "Invitation",
            "NewApp"
        };

        protected override ListItemViewModel CreateConcreteType(Notification notification)
        {
            return new NotificationViewModel(notification);
        }
    }
}
