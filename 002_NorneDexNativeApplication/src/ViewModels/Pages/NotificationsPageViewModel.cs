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
        /// ContentState becomes LoadingOperationFinished only after Notifications is set.
        /// </summary>
        private async void Reload(bool onInit = false)
        {
            var notifications = await ServiceLocatorCore.ProfileManager.GetNotificationsAsync();

            // The 250 ms delay applies only to the first load. Reloads triggered by change
            // messages apply at once.
            if (onInit)
            {
                await Task.Delay(TimeSpan.FromMilliseconds(250));
            }

            Notifications = NotificationsListFactory.CreateGroupedAndOrdered(notifications).ToList();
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

                    ServiceLocatorCore.TelemetryService.Log(Domain.Telemetry.TelemetryLevel.Error, null, exception: e);
                }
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
