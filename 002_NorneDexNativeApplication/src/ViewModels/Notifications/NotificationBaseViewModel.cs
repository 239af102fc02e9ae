/*
 * Base list item for notifications: the constructor rejects a null notification, keeps it for
 * subclasses, and copies its fields into change-notifying properties.
 */
using NorneDex.Native.Application.ViewModels.Lists;
using NorneDex.Shared.DTO.Notifications;

using System;

namespace NorneDex.Native.Application.ViewModels.Notifications
{
    public abstract class NotificationBaseViewModel : ListItemViewModel
    {
        private string _id;
        private string _action;
        private bool _hasAction;
        private string _icon;

        protected readonly Notification Notification;

        protected NotificationBaseViewModel(Notification notification)
        {
            Notification = notification ?? throw new ArgumentNullException(nameof(notification));

            Id = Notification.Id;
            Title = Notification.Title;
            Body = Notification.Body;
            Type = Notification.Type;
            Action = Notification.Action;
            // Invitations get a distinct icon glyph; every other type, including a null type,
            // falls back to the second glyph.
            Icon = Type == "Invitation" ? "\ue915" : "\ue913";
        }

        public string Id
        {
            get { return _id; }
            set { SetProperty(ref _id, value); }
        }

        public string Action
        {
            get { return _action; }
            // HasAction is recomputed only when the value actually changes, so it ends up true for
            // any non-blank action and false for null, empty or whitespace.
            set { if(SetProperty(ref _action, value)) HasAction = !string.IsNullOrWhiteSpace(value); }
        }

        public bool HasAction
        {
            get { return _hasAction; }
            set { SetProperty(ref _hasAction, value); }
        }

        public string Icon
        {
            get { return _icon; }
            set { SetProperty(ref _icon, value); }
        }
    }
}
