using NorneDex.Native.Application.ViewModels.Lists;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DTO.Notifications;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorneDex.Native.Application.ViewModels.Notifications
{
    /// <summary>
    /// Splits notifications into an unread group and a read group, each newest first, with an
    /// optional header on each group.
    /// </summary>
    public class NotificationsListFactory
    {
        public enum SortOrder
        {
            RecentFirst,
            ReadFirst,
        }

        /// <summary>
        /// Order matters: GetFactory takes the first factory whose IsMatch accepts the type.
        /// </summary>
        private static readonly IEnumerable<NotificationBaseViewModelFactory> _notificationsFactoriesList;
        static NotificationsListFactory()
        {
            _notificationsFactoriesList = new NotificationBaseViewModelFactory[]
            {
                new GroupedNotificationsHeaderViewModelFactory(),
                new AddNotificationViewModelFactory(),
                new NotificationViewModelFactory()
            };
        }

        private readonly IEnumerable<Notification> _notifications;

        private readonly GroupedItemsList<ListItemsHeaderViewModel, ListItemViewModel> _recentNotificationsOrdered;
        private readonly GroupedItemsList<ListItemsHeaderViewModel, ListItemViewModel> _readNotificationsOrdered;
        private SortOrder _sortOrder;

        private NotificationsListFactory(IEnumerable<Notification> notifications)
        {
            // A null input is treated as an empty list, which yields no groups at all.
            _notifications = notifications ?? new Notification[0];

            _recentNotificationsOrdered = new GroupedItemsList<ListItemsHeaderViewModel, ListItemViewModel>();
            _recentNotificationsOrdered.AddRange(
                _notifications
                    .Where(x => !x.IsRead)
                    .OrderByDescending(x => x.CreatedAt)
                    .Select(x => GetFactory(x.Type).Create(x)));

            _readNotificationsOrdered = new GroupedItemsList<ListItemsHeaderViewModel, ListItemViewModel>();
            _readNotificationsOrdered.AddRange(
                _notifications
                    .Where(x => x.IsRead)
                    .OrderByDescending(x => x.CreatedAt)
                    .Select(x => GetFactory(x.Type).Create(x)));
        }

        /// <summary>
        /// Throws for any notification type that no factory accepts, so an unknown type fails the
        /// whole list build.
        /// </summary>
        private static NotificationBaseViewModelFactory GetFactory(string notificationType)
        {
            var result = _notificationsFactoriesList.Where(x => x.IsMatch(notificationType)).FirstOrDefault();

            if(result == null)
            {
                throw new Exception($"Factory is not found for the type: {notificationType}");
            }

            return result;
        }

        /// <summary>
        /// Headers are only set on non-empty groups; an empty group never gets a header.
        /// </summary>
        public void InsertHeaders()
        {
            if(_recentNotificationsOrdered.Any())
            {
                // The header count is the item count of the group; for example 3 unread items give
                // a Body of "3".
                _recentNotificationsOrdered.Header = GetHeader(Strings.NewNotifications, _recentNotificationsOrdered.Count.ToString(), 
                    NotificationsHeaderViewModel.RecentNotificationHeaderType);
            }
            if(_readNotificationsOrdered.Any())
            {
                _readNotificationsOrdered.Header = GetHeader(Strings.ReadNotifications, _readNotificationsOrdered.Count.ToString(),
                    NotificationsHeaderViewModel.ReadNotificationHeaderType);
            }
        }

        public void SetOrder(SortOrder sortOrder)
        {
            _sortOrder = sortOrder;
        }

        /// <summary>
        /// Empty groups are left out, so the result holds zero, one or two groups.
        /// </summary>
        public GroupedItemsList<ListItemsHeaderViewModel, ListItemViewModel>[] Build()
        {
            var allGroups = new List<GroupedItemsList<ListItemsHeaderViewModel, ListItemViewModel>>();

            if(_recentNotificationsOrdered.Any())
            {
                allGroups.Add(_recentNotificationsOrdered);
            }

            if(_readNotificationsOrdered.Any())
            {
                // With ReadFirst the read group goes ahead of the unread group; otherwise unread
                // comes first.
                if (_sortOrder == SortOrder.ReadFirst)
                {
                    allGroups.Insert(0, _readNotificationsOrdered);
                }
                else
                {
                    allGroups.Add(_readNotificationsOrdered);
                }
            }

            return allGroups.ToArray();
        }

        private ListItemsHeaderViewModel GetHeader(string title, string count, string type)
        {
            var notification = new Notification
            {
                Type = type,
                Title = title,
                Body = count,
            };

            return GetFactory(type).Create(notification) as ListItemsHeaderViewModel;
        }

        /// <summary>
        /// Uses the default sort order, RecentFirst, because SetOrder is never called here.
        /// </summary>
        public static GroupedItemsList<ListItemsHeaderViewModel, ListItemViewModel>[] CreateGroupedAndOrdered(IEnumerable<Notification> notifications)
        {
            var factory = new NotificationsListFactory(notifications);
            factory.InsertHeaders();

            return factory.Build();
        }
    }
}
