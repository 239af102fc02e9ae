/*
 * Builds the side menu: up to five history entries and up to five hubs, plus the signed-in user's
 * name and picture, and turns menu taps into page navigation. Install, delete and notification
 * messages push onto a subject that is throttled to half a second and observed on the constructing
 * thread's synchronization context before the items are rebuilt. Login messages bypass the
 * throttle and refresh the profile fields on the main thread. Most commands hide the menu first
 * and then push a page through the navigation service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.ViewModels;
using NorneDex.Native.Application.ViewModels.MainMenu;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Telemetry;

namespace cyrolin.Core.ViewModels
{
    public class MainMenuViewModel : BaseViewModel
    {
        /// <summary>
        /// Signal-only subject: each OnNext asks for a menu rebuild, and the throttle set up in the
        /// constructor merges bursts so ReloadMenuItems runs once after the signals stop.
        /// </summary>
        private readonly Subject<Unit> _reloadItems = new Subject<Unit>();
        private readonly IAccountService _accountService;

        private MainMenuItemViewModel[] _menuItems;
        private bool _isLoggedIn;
        private bool _isLoginRequired;
        private string _profileImageUrl;
        private string _profileName;

        public MainMenuItemViewModel[] MenuItems
        {
            get => _menuItems;
            set => SetProperty(ref _menuItems, value);
        }

        public bool IsLoggedIn
        {
            get => _isLoggedIn;
            set => SetProperty(ref _isLoggedIn, value);
        }

        public bool IsLoginRequired
        {
            get => _isLoginRequired;
            set => SetProperty(ref _isLoginRequired, value);
        }

        public string ProfileImageUrl
        {
            get => _profileImageUrl;
            set => SetProperty(ref _profileImageUrl, value);
        }

        public string ProfileName
        {
            get => _profileName;
            set => SetProperty(ref _profileName, value);
        }

        public ICommand MenuItemSelectedCommand { get; }
        public ICommand CollapseMenuCommand { get; }
        public ICommand SettingsCommand { get; }
        public ICommand LoginCommand { get; }
        public ICommand AboutCommand { get; }

        public ActivityTracker Activity { get; } = ServiceLocatorCore.ActivityTrackerManager.CreateTracker();

        public MainMenuViewModel()
        {
            _accountService = ServiceLocatorCore.AccountService;

            // Passes true to HideMenu, while every other path in this class passes false.
            CollapseMenuCommand = new AsyncCommand(() =>
            {
                ServiceLocator.NavigationService.HideMenu(true);
                return Task.CompletedTask;
            });
            MenuItemSelectedCommand = new AsyncCommand<MainMenuItemViewModel>(MenuItemSelectedAsync);
            LoginCommand = new AsyncCommand(LoginAsync);
            
            // Settings and About both hide the menu and then push their page synchronously through
            // HideMenu.
            SettingsCommand = new AsyncCommand(() =>
            {
                HideMenu(ShowSettingsPage);
                return Task.CompletedTask;
            });

            AboutCommand = new AsyncCommand(() =>
            {
                HideMenu(ShowAboutPage);
                return Task.CompletedTask;
            });

            // Throttle emits only after 0.5 s with no new signal. For example, messages at 0.0,
            // 0.2 and 0.4 s produce one reload at about 0.9 s. SynchronizationContext.Current is
            // read here, so the rebuild runs on the context of whichever thread constructs this
            // view model.
            _reloadItems
                .Throttle(TimeSpan.FromSeconds(.5))
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(o =>
                {
                    ReloadMenuItems();
                });

            ServiceLocatorCore.MessagingManager.Subscribe<InstallationChangedMessage>(this, m =>
            {
                // Only the History and Hubs collections feed this menu, so changes to other
                // collections are ignored. Deletions and notification changes trigger a reload
                // unconditionally.
                if (m.Id == ResourceIds.Other.History ||
                    m.Id == ResourceIds.Other.Hubs)
                {
                    _reloadItems.OnNext(Unit.Default);
                }
            });

            ServiceLocatorCore.MessagingManager.Subscribe<InstallationDeletedMessage>(this, m =>
            {
                _reloadItems.OnNext(Unit.Default);
            });

            ServiceLocatorCore.MessagingManager.Subscribe<NotificationsChangedMessage>(this, m =>
            {
                _reloadItems.OnNext(Unit.Default);
            });

            ServiceLocatorCore.MessagingManager.Subscribe<LoginChangedMessage>(this, m =>
            {
                // Login changes do not go through the throttle, so the profile fields update as
                // soon as the main thread runs the callback.
                ServiceLocatorCore.MainThreadService.RunOnMainThread(() =>
                {
                    ReloadLoginInfo();
                });
            });

            ServiceLocatorCore.MessagingManager.Subscribe<LoginExpirationChangedMessage>(this, m =>
            {
                ServiceLocatorCore.MainThreadService.RunOnMainThread(() =>
                {
                    ReloadLoginInfo();
                });
            });

            // Both calls are async void and are not awaited. The constructor therefore returns
            // before any data arrives, and MenuItems stays null until the first rebuild finishes.
            ReloadMenuItems();
            ReloadLoginInfo();
        }

        /// <summary>
        /// Hides the menu and then runs the continuation synchronously. A null continuation only
        /// hides the menu.
        /// </summary>
        private void HideMenu(Action continuationAction)
        {
            ServiceLocator.NavigationService.HideMenu(false);

            continuationAction?.Invoke();
        }

        /// <summary>
        /// The async lambda becomes an Action, so it runs as async void, and the returned task does
        /// not wait for the account lookup or navigation. With no account, the login page is shown.
        /// An account needing re-authentication gets the re-auth page with its email filled in. Any
        /// other account goes to settings.
        /// </summary>
        private Task LoginAsync()
        {
            HideMenu(async () =>
            {
                var account = await _accountService.GetCurrentAccountAsync();

                if (account is null)
                {
                    ShowLoginPage();
                }
                else
                {
                    if (account.Security.ReAuthenticationRequired)
                    {
                        ShowReAuthPage((string)account.Email);
                    }
                    else
                    {
                        ShowSettingsPage();
                    }
                }
            });

            return Task.CompletedTask;
        }

        private void ShowLoginPage()
        {
            ServiceLocator.NavigationService.ContentPush(new LoginPageViewModel(LoginMode.Login));
        }

        private void ShowReAuthPage(string email)
        {
            ServiceLocator.NavigationService.ContentPush(new LoginPageViewModel(LoginMode.ReAuth) {Email = email});
        }

        private void ShowSettingsPage()
        {
            ServiceLocator.NavigationService.ContentPush(new SettingsPageViewModel());
        }

        private void ShowAboutPage()
        {
            ServiceLocator.NavigationService.ContentPush(new AboutPageViewModel());
        }

        private void ShowHubsPage()
        {
            ServiceLocator.NavigationService.ContentPush(new Pages.HubsPageViewModel());
        }

        /// <summary>
        /// Rebuilds the whole list on each call. History takes its first five entries in stored
        /// order and only then sorts them by name. Hubs sort by name first and then take five. So a
        /// history entry "Beta" in sixth place is never shown, while a hub named "Beta" beats five
        /// later-sorting hubs.
        /// </summary>
        private async void ReloadMenuItems()
        {
            var history = await ServiceLocatorCore.InstallationService
                .GetCollectionInstaller(ResourceIds.Other.History)
                .LoadContentAsync();

            var recents = history
                .Take(5)
                .OrderBy(x => x.Dto.Name, StringComparer.OrdinalIgnoreCase)
                .ToList();

            var hubs = (await ServiceLocatorCore.InstallationService
                .GetCollectionInstaller(ResourceIds.Other.Hubs)
                .LoadContentAsync())
                .OrderBy(x => x.Dto.Name, StringComparer.OrdinalIgnoreCase)
                .Take(5)
                .ToList();

            var items = new List<MainMenuItemViewModel>();

            // Layout is a header followed by its entries. A spacer goes in only when both sections
            // are present. If both are empty, MenuItems becomes an empty array.
            if (recents.Count > 0)
            {
                // The history header switches to the History tab, while the hubs header pushes the
                // hubs page. Each entry's lambda captures its own thisEntry, so a tap opens that
                // specific resource.
                items.Add(new MainMenuHeaderViewModel(Strings.History, icon: "\ue91e", clickAction: () => NavigateToTab(ResourceIds.Other.History)));
                items.AddRange(recents.Select(thisEntry => new MainMenuItemViewModel(thisEntry.Dto.Name, action: () => OpenResource(thisEntry))));
            }

            if (hubs.Count > 0)
            {
                if (items.Count > 0)
                {
                    items.Add(new MainMenuSpacerViewModel());
                }

                items.Add(new MainMenuHeaderViewModel(Strings.Hubs, icon: "\ue91f", clickAction: () => HideMenu(ShowHubsPage)));
                items.AddRange(hubs.Select(thisEntry => new MainMenuItemViewModel(thisEntry.Dto.Name, action: () => OpenResource(thisEntry))));
            }

            MenuItems = items.ToArray();
        }

        /// <summary>
        /// Pops the content stack to its root before sending the tab message, so the tab shows with
        /// no page above it. The menu is hidden last.
        /// </summary>
        private void NavigateToTab(string id)
        {
            ServiceLocator.NavigationService.ContentPopToRoot();
            ServiceLocatorCore.MessagingManager.Send(new NavigateToTabMessage(id));
            ServiceLocator.NavigationService.HideMenu(false);
        }

        /// <summary>
        /// All four properties come from one account lookup. No account gives IsLoggedIn false, a
        /// null image and TapToLogin. An account needing re-authentication gives IsLoginRequired
        /// true and LoginRequired as the name. Otherwise the name is the email string, or
        /// TapToLogin when Email is not an Email value.
        /// </summary>
        private async void ReloadLoginInfo()
        {
            var account = await _accountService.GetCurrentAccountAsync();

            IsLoggedIn = account != null;
            IsLoginRequired = account != null && account.Security.ReAuthenticationRequired;
            ProfileImageUrl = account?.ImageUrl;
            ProfileName = IsLoginRequired
                ? Strings.LoginRequired
                : account?.Email is Email email
                    ? (string)email
                    : Strings.TapToLogin;
        }

        /// <summary>
        /// Only App and Hub resources are opened. Other types do nothing and leave the menu open.
        /// The menu is hidden only after the open call completes, and exceptions from either open
        /// call are logged to telemetry instead of propagating.
        /// </summary>
        private async void OpenResource(ResourceCacheEntry entry)
        {
            if (entry is null)
            {
                throw new ArgumentNullException(nameof(entry));
            }

            try
            {
                switch (entry.Type)
                {
                    case NorneDex.Shared.DTO.ResourceType.App:
                        await ServiceLocatorCore.InstallationService.OpenAppAsync(entry.Dto.Id, null, true);
                        ServiceLocator.NavigationService.HideMenu(false);
                        break;
                    case NorneDex.Shared.DTO.ResourceType.Hub:
                        await ServiceLocatorCore.InstallationService.OpenHubAsync(entry.Dto.Id, true);
                        ServiceLocator.NavigationService.HideMenu(false);
                        break;
                }
            }
            catch (Exception e)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, null, e);
            }
        }

        /// <summary>
        /// Delegates to the item's own Tapped and completes synchronously.
        /// </summary>
        private Task MenuItemSelectedAsync(MainMenuItemViewModel item)
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            item.Tapped();

            return Task.CompletedTask;
        }
    }
}
