/*
 * Keeps a fixed set of six pages (five collection card pages and a search page) with one tab each,
 * and keeps the tabs' selection and the title in step with CurrentPage. Tabs, the start-page
 * choice and NavigateToTabMessage all change the shown page through CurrentPage, the last two by
 * looking up a collection id. Activity joins the trackers of the card pages. A
 * NotificationsChangedMessage re-reads the notifications to set the unread flag.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Native.Domain.Telemetry;

namespace cyrolin.Core.ViewModels.Pages
{
    /// <summary>
    /// The root page: the card pages of the built-in collections and the search page, one at a
    /// time, chosen by the tab bar; the title bar shows the current page's title and whether
    /// notifications are unread.
    /// </summary>
    public class HomePageViewModel : PageViewModel
    {
        /// <summary>
        /// Starting at -1 makes the constructor's first set to 0 count as a change, so that set
        /// selects the first tab and sets the title.
        /// </summary>
        private int _currentPage = -1;
        private bool _notificationsAvailable;

        public PageViewModel[] Pages { get; }

        public HomePageTabViewModel[] Tabs { get; }

        /// <summary>
        /// The index of the page shown.
        /// </summary>
        public int CurrentPage
        {
            get => _currentPage;
            set
            {
                // SetProperty returns false when the index is unchanged, so setting the current
                // page again leaves the tabs and title as they are.
                if (SetProperty(ref _currentPage, value))
                {
                    for (var i = 0; i < Tabs.Length; i++)
                    {
                        // An index in range selects exactly one tab; an out-of-range index, such
                        // as -1, clears every tab.
                        Tabs[i].IsSelected = i == value;
                    }

                    // With six pages, an index of 6 or -1 gives a null title.
                    Title = value >= 0 && value < Pages.Length ? Pages[value].Title : null;
                }
            }
        }

        public bool NotificationsAvailable
        {
            get => _notificationsAvailable;
            set => SetProperty(ref _notificationsAvailable, value);
        }

        public ICommand NotificationsCommand { get; }

        /// <summary>
        /// Busy while any of the pages is.
        /// </summary>
        public ActivityTracker Activity { get; } = ServiceLocatorCore.ActivityTrackerManager.CreateTracker();

        public HomePageViewModel()
        {
            Pages = new PageViewModel[]
            {
                new CollectionPageViewModel(ResourceIds.Other.Favorites, "\uE61B"),
                new CollectionPageViewModel(ResourceIds.Other.History, "\uE91E"),
                new CollectionPageViewModel(ResourceIds.Other.AllApps, "\uE64E"),
                new CollectionPageViewModel(ResourceIds.Other.Hubs, "\uE91F"),
                new CollectionPageViewModel(ResourceIds.Other.TeamHubs, "\uE920"),
                new SearchPageViewModel(),
            };

            // Each tab's action captures the index of its own page, so tapping the third tab sets
            // CurrentPage to 2.
            Tabs = Pages.Select((page, index) => new HomePageTabViewModel(page.TabIcon, page.Title, () => CurrentPage = index)).ToArray();

            // Only pages that are CardPageViewModel add their tracker; any other page never makes
            // Activity busy.
            foreach (var page in Pages.OfType<CardPageViewModel>())
            {
                Activity.AddActivityTracker(page.Activity);
            }

            // This has to come after Tabs is assigned, because the setter loops over Tabs and
            // would throw on null.
            CurrentPage = 0;

            NotificationsCommand = new AsyncCommand(() =>
            {
                ServiceLocator.NavigationService.ShowFunctionMenu(new NotificationsPageViewModel());
                return Task.CompletedTask;
            });

            // A tab message whose id matches no collection page leaves the shown page unchanged.
            ServiceLocatorCore.MessagingManager.Subscribe<NavigateToTabMessage>(this, m => SelectPage(m.Id));
            ServiceLocatorCore.MessagingManager.Subscribe<NotificationsChangedMessage>(this, m => ReloadNotificationsAvailable());

            ReloadNotificationsAvailable();
        }

        /// <summary>
        /// Starts on the favourites when there are any, else on the history when there is any,
        /// else on all apps.
        /// </summary>
        public async Task SelectStartPageAsync()
        {
            try
            {
                // The history is read only when there are no favourites; if either call throws,
                // the error is logged and the current page stays.
                if ((await ServiceLocatorCore.ProfileManager.GetFavoritesAsync()).Any())
                {
                    SelectPage(ResourceIds.Other.Favorites);
                }
                else if ((await ServiceLocatorCore.ProfileManager.GetRecentsAsync()).Any())
                {
                    SelectPage(ResourceIds.Other.History);
                }
                else
                {
                    SelectPage(ResourceIds.Other.AllApps);
                }
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, nameof(SelectStartPageAsync), ex);
            }
        }

        /// <summary>
        /// Shows the page of the collection with the given id; an unknown id changes nothing.
        /// </summary>
        private void SelectPage(string id)
        {
            var index = Array.FindIndex(Pages, x => (x as CollectionPageViewModel)?.Id == id);
            if (index >= 0)
            {
                CurrentPage = index;
            }
        }

        /// <summary>
        /// Nothing awaits this async void method, so the catch below is what keeps a failing fetch
        /// from escaping.
        /// </summary>
        private async void ReloadNotificationsAvailable()
        {
            try
            {
                var notifications = await ServiceLocatorCore.ProfileManager.GetNotificationsAsync();
                // A null list counts as no unread notifications.
                NotificationsAvailable = notifications?.Any(x => !x.IsRead) ?? false;
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, nameof(ReloadNotificationsAvailable), ex);
            }
        }
    }
}
