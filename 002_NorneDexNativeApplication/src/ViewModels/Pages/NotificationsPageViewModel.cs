using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.ViewModels.Lists;
using NorneDex.Native.Application.ViewModels.Notifications;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Activity;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;
using NorneDex.Shared.DTO.Notifications;
using Xamarin.Essentials;
using Resx = NorneDex.Native.Domain.Resources.Strings;

namespace NorneDex.Native.Application.ViewModels.Pages
{
    public class NotificationsPageViewModel : FunctionPageViewModel, IDisposable
    {
        private readonly IList<Guid> _subscriptions = new List<Guid>();

        private IList<GroupedItemsList<ListItemsHeaderViewModel, ListItemViewModel>> _notifications;
        private string _backIcon = "\uE908";
        private DataState _contentState;

        public IList<GroupedItemsList<ListItemsHeaderViewModel, ListItemViewModel>> Notifications
        {
            get => _notifications;
            set => SetProperty(ref _notifications, value);
        }

        public string BackIcon
        {
            get => _backIcon;
            set => SetProperty(ref _backIcon, value);
        }

        public DataState ContentState
        {
            get => _contentState;
            set => SetProperty(ref _contentState, value);
        }

        public ActivityTracker Activity { get; } = ServiceLocatorCore.ActivityTrackerManager.CreateTracker();

        public ICommand NotificationSelectedCommand { get; }
        public ICommand BackCommand { get; }

        public NotificationsPageViewModel()
        {
            Title = Resx.Notifications;
            BackIcon = "\uE912";
            BackCommand = new AsyncCommand(() =>
            {
                ServiceLocator.NavigationService.FunctionMenuNavigateBack();
                return Task.CompletedTask;
            });
            NotificationSelectedCommand = new AsyncCommand<NotificationBaseViewModel>(NotificationSelectedAsync);

            // The subscription ids are kept so that Dispose can unsubscribe each one.
            _subscriptions.Add(ServiceLocatorCore.MessagingManager.Subscribe<NotificationsChangedMessage>(this, m =>
            {
                Reload();
            }));
            
            // Reload and Refresh start without waiting for each other. The first list can
            // therefore be loaded before the server has marked the notifications as read.
            Reload(true);
            Refresh();
        }

        /// <summary>
        /// Runs without being awaited, so the constructor returns before the list is assigned.
        /// ContentState becomes LoadingOperationFinished after Notifications is set, or after a failed read is logged.
        /// </summary>
        private async void Reload(bool onInit = false)
        {
            // The 250 ms delay applies only to the first load. Reloads triggered by change
            // messages apply at once. The list is read after the delay, so the first load doesn't
            // put back an older list than a reload has shown meanwhile.
            if (onInit)
            {
                await Task.Delay(TimeSpan.FromMilliseconds(250));
            }

            try
            {
                var notifications = await ServiceLocatorCore.ProfileManager.GetNotificationsAsync();

                Notifications = NotificationsListFactory.CreateGroupedAndOrdered(notifications).ToList();
                foreach (var notification in Notifications.SelectMany(x => x).OfType<NotificationViewModel>())
                {
                    notification.NotificationSelectedCommand = NotificationSelectedCommand;
                }
            }
            catch (Exception e)
            {
                // A list that can't be read keeps the one shown before, and the loading still ends.
                ServiceLocatorCore.TelemetryService.Log(Domain.Telemetry.TelemetryLevel.Error, nameof(Reload), e);
            }

            ContentState = DataState.LoadingOperationFinished;
        }

        private async void Refresh()
        {
            // The activity stays tracked until the dialog call completes.
            using (Activity.TrackActivity())
            {
                try
                {
                    using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                    {
                        await client.Notifications.ReadAllAsync();
                    }

                    // This runs only if ReadAllAsync succeeded. Any exception skips the local
                    // refresh.
                    await ServiceLocatorCore.ProfileManager.RefreshNotificationsAsync();
                }
                catch (Exception e)
                {
                    // Only ApiException shows a dialog, but every exception is logged.
                    if (e is ApiException)
                    {
                        await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Resx.Error, ErrorMessageHandler.GetErrorMessage(e));
                    }

                    ServiceLocatorCore.TelemetryService.Log(Domain.Telemetry.TelemetryLevel.Error, exception: e);
                }
            }
        }

        /// <summary>
        /// A tapped notification carries out its action: an invitation's is the invitation's id, and it opens the
        /// invitation page; any other's is its app's id, and it opens the app, or the invitation page first when the
        /// app holds an invitation that waits for the user.
        /// </summary>
        private async Task NotificationSelectedAsync(NotificationBaseViewModel notification)
        {
            if (notification?.HasAction != true)
            {
                return;
            }

            ServiceLocator.NavigationService.HideMenu();
            try
            {
                if (string.Equals(notification.Type, "Invitation", StringComparison.OrdinalIgnoreCase))
                {
                    await ServiceLocatorCore.PendingInvitationService.ShowInvitationAsync(notification.Action);
                }
                else if (!await ServiceLocatorCore.PendingInvitationService.ShowPendingInvitationAsync(notification.Action))
                {
                    await ServiceLocatorCore.InstallationService.OpenAppAsync(notification.Action);
                }
            }
            catch (Exception e)
            {
                await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Resx.Error, ErrorMessageHandler.GetErrorMessage(e));
                ServiceLocatorCore.TelemetryService.Log(Domain.Telemetry.TelemetryLevel.Warning, null, exception: e);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            foreach (var subscription in _subscriptions)
            {
                ServiceLocatorCore.MessagingManager.Unsubscribe<NotificationsChangedMessage>(subscription);
            }

            // Clearing the list makes a second Dispose unsubscribe nothing.
            _subscriptions.Clear();
        }
    }
}
