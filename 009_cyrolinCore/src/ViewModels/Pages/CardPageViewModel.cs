/*
 * Serves as a base for pages showing a resettable card list, with two hooks for subclasses:
 * ReloadOverrideAsync loads content and RefreshOverrideAsync handles a user refresh. Both wrappers
 * run inside an activity scope and log exceptions to telemetry rather than rethrowing them. The
 * tracker also follows resource and share-link downloads, so page activity reflects those too.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.Telemetry;

namespace cyrolin.Core.ViewModels.Pages
{
    public abstract class CardPageViewModel : PageViewModel
    {
        private ResetCollection<CardViewModel> _cards;
        private bool _canRefresh;
        private bool _isRefreshing;

        public ICommand FunctionButtonCommand { get; }
        public AsyncCommand RefreshCommand { get; }

        public ResetCollection<CardViewModel> Cards
        {
            get => _cards;
            set => SetProperty(ref _cards, value);
        }

        public bool CanRefresh
        {
            get => _canRefresh;
            set
            {
                // The command is told to re-query its predicate only when the value actually
                // changes. RefreshCommand is assigned in this class's constructor, which runs
                // before any subclass constructor sets CanRefresh.
                if (SetProperty(ref _canRefresh, value))
                {
                    RefreshCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        public ActivityTracker Activity { get; } = ServiceLocatorCore.ActivityTrackerManager.CreateTracker();

        public CardPageViewModel(string title = null, string icon = null) : base(title, icon)
        {
            Activity.AddActivityTracker(ServiceLocatorCore.ActivityTrackerManager.DownloadResource);
            Activity.AddActivityTracker(ServiceLocatorCore.ActivityTrackerManager.DownloadShareLink);

            FunctionButtonCommand = new AsyncCommand(ShowFunctionMenuAsync);
            // Refresh is enabled only while CanRefresh is true.
            RefreshCommand = new AsyncCommand(RefreshAsync, () => CanRefresh);
        }

        /// <summary>
        /// ContentState becomes Normal only when the override succeeds. On failure the state keeps
        /// its previous value and the exception is only logged.
        /// </summary>
        protected async Task ReloadAsync()
        {
            using (Activity.TrackActivity())
            {
                try
                {
                    await ReloadOverrideAsync();
                    ContentState = DataState.Normal;
                }
                catch (Exception e)
                {
                    ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, null, e);
                }
            }
        }

        /// <summary>
        /// IsRefreshing is cleared in finally, so the refresh indicator stops even after an error.
        /// Task.Yield gives up control once after the override before the flag is cleared.
        /// </summary>
        protected async Task RefreshAsync()
        {
            using (Activity.TrackActivity())
            {
                try
                {
                    IsRefreshing = true;
                    await RefreshOverrideAsync();
                    await Task.Yield();
                }
                catch (Exception e)
                {
                    ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, null, e);
                }
                finally
                {
                    IsRefreshing = false;
                }
            }
        }

        /// <summary>
        /// Both hooks do nothing by default, so a subclass that skips an override gets a no-op.
        /// </summary>
        protected virtual Task ReloadOverrideAsync()
        {
            return Task.CompletedTask;
        }

        protected virtual Task RefreshOverrideAsync()
        {
            return Task.CompletedTask;
        }

        private Task ShowFunctionMenuAsync()
        {
            ServiceLocator.NavigationService.ShowFunctionMenu(null);
            return Task.CompletedTask;
        }
    }
}
