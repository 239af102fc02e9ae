/*
 * Base for stateful factories that pick a list item view model by notification type: callers run
 * IsMatch with a type, then Create on the same instance, which relies on the remembered result.
 * Type comparison ignores case, and a null, empty or blank-containing expected type list counts as
 * a misconfigured subclass.
 */
using NorneDex.Native.Application.ViewModels.Lists;
using NorneDex.Shared.DTO.Notifications;

using System;
using System.Collections.Generic;
using System.Linq;

namespace NorneDex.Native.Application.ViewModels.Notifications
{
    internal abstract class NotificationBaseViewModelFactory
    {
        protected abstract IEnumerable<string> ExpectedNotificationTypes { get; }

        protected abstract ListItemViewModel CreateConcreteType(Notification notification);

        /// <summary>
        /// Stays null until IsMatch runs, and Create refuses to build anything before that.
        /// </summary>
        private bool? _isMatch;
        private string _notificationType;

        public bool IsMatch(string notificationType)
        {
            if (string.IsNullOrWhiteSpace(notificationType))
            {
                throw new ArgumentNullException($"Value for {nameof(notificationType)} could not be null or empty.");
            }

            if (ExpectedNotificationTypes == null || !ExpectedNotificationTypes.Any() || ExpectedNotificationTypes.Any(x => string.IsNullOrWhiteSpace(x)))
            {
                throw new MissingMemberException($"Member {nameof(ExpectedNotificationTypes)} is not initialized properly.");
            }

            _notificationType = notificationType;
            // For example, the ad factory returns true for "ad" or "AD"; the result replaces any
            // earlier one on this instance.
            _isMatch = ExpectedNotificationTypes.Any(x => string.Equals(notificationType, x, StringComparison.OrdinalIgnoreCase));
            return _isMatch.Value;
        }

        public ListItemViewModel Create(Notification notification)
        {
            if (_isMatch == null)
            {
                throw new InvalidOperationException("Please run IsMatch first.");
            }
            else if (_isMatch != true)
            {
                throw new InvalidOperationException($"Cannot create object for {_notificationType}. Expected notification type is {string.Join(" or ", ExpectedNotificationTypes)}.");
            }

            // Only the stored flag is checked here, not the Type of the notification passed in.
            return CreateConcreteType(notification);
        }
    }
}
