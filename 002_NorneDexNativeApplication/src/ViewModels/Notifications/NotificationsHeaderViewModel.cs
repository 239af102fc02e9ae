using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DTO.Notifications;
using System;
using NorneDex.Native.Application.ViewModels.Lists;

namespace NorneDex.Native.Application.ViewModels.Notifications
{
    /// <summary>
    /// Header row for one notification group; Body carries the group's item count as text and Type
    /// selects the recent or read styling.
    /// </summary>
    public class NotificationsHeaderViewModel : ListItemsHeaderViewModel
    {
        private string _counterPrefix;
        private string _counter;
        private ElementColor _counterColor;
        private ElementColor _counterBackgroundColor;
        private string _icon;

        /// <summary>
        /// These values are matched against Notification.Type, so the header factory and
        /// InsertHeaders must use the same strings.
        /// </summary>
        public const string RecentNotificationHeaderType = "Recent notifications header";
        public const string ReadNotificationHeaderType = "Read notifications header";

        public string CounterPrefix
        {
            get => _counterPrefix;
            set => SetProperty(ref _counterPrefix, value);
        }

        public string Counter
        {
            get => _counter;
            set => SetProperty(ref _counter, value);
        }

        public ElementColor CounterColor
        {
            get => _counterColor;
            set => SetProperty(ref _counterColor, value);
        }

        public ElementColor CounterBackgroundColor
        {
            get => _counterBackgroundColor;
            set => SetProperty(ref _counterBackgroundColor, value);
        }

        public string Icon
        {
            get => _icon;
            set => SetProperty(ref _icon, value);
        }

        public NotificationsHeaderViewModel(Notification notification)
        {
            notification = notification ?? throw new ArgumentNullException(nameof(notification));

            Title = notification.Title;
            Body = notification.Body;

            // A Body that does not parse as an integer leaves Counter and CounterPrefix unset, so
            // no count is shown.
            if (int.TryParse(notification.Body, out int countValue))
            {
                // The count is capped at 99 and prefixed with "+"; for example a Body of "150"
                // gives Counter "99" and CounterPrefix "+".
                Counter = ((countValue > 99) ? 99 : countValue).ToString();
                CounterPrefix = (countValue > 99) ? "+" : "";
            }

            // Read styling is the default; only the recent header type overrides the colors and
            // icon below.
            var counterBackgroundColor = ElementColor.Transparent;
            var counterColor = ElementColor.FromHex("#7A7C82");

            Icon = "\uE914";

            if(notification.Type == RecentNotificationHeaderType)
            {
                counterBackgroundColor = ElementColor.FromHex("#f55541");
                counterColor = ElementColor.White;

                Icon = "\uE918";
            }

            CounterBackgroundColor = counterBackgroundColor;
            CounterColor = counterColor;
        }
    }
}
