/*
 * Card page for one named collection whose cards come from that collection's installer. Install
 * changes for the same id and any deletion trigger a reload, throttled to 0.5 s and observed on
 * the constructing thread's context. Refresh asks the installer to update. Login messages re-check
 * whether the page needs a login. The function menu gains a check-for-updates action.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DTO;

namespace cyrolin.Core.ViewModels.Pages
{
    public class CollectionPageViewModel : CardPageViewModel
    {
        private readonly Subject<Unit> _reload = new Subject<Unit>();
        private readonly IAccountService _accountService;

        public string Id { get; }

        public CollectionPageViewModel(string id, string icon) : base(GetTitleText(id), icon)
        {
            _accountService = ServiceLocatorCore.AccountService;

            // The base constructor has already called GetTitleText, so a null id yields a null
            // title through the discard arm before this check throws.
            Id = id ?? throw new ArgumentNullException(nameof(id));
            Cards = new ResetCollection<CardViewModel>();
            // Setting this to true enables RefreshCommand from the start.
            CanRefresh = true;

            // Works like the menu's throttle: a burst of matching messages produces a single
            // ReloadAsync once 0.5 s pass with no new signal.
            _reload
                .Throttle(TimeSpan.FromSeconds(.5))
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(o =>
                {
                    ReloadAsync();
                });

            ServiceLocatorCore.MessagingManager.Subscribe<LoginChangedMessage>(this, async m =>
            {
                await ServiceLocatorCore.MainThreadService.RunOnMainThread(() =>
                {
                    UpdateLoginNeeded();
                });
            });

            UpdateLoginNeeded();

            Activity.AddActivityTracker(ServiceLocatorCore.ActivityTrackerManager.Sync);

            ServiceLocatorCore.MessagingManager.Subscribe<InstallationChangedMessage>(this, m =>
            {
                if (m.Id == Id)
                {
                    _reload.OnNext(Unit.Default);
                }
            });

            ServiceLocatorCore.MessagingManager.Subscribe<InstallationDeletedMessage>(this, m =>
            {
                _reload.OnNext(Unit.Default);
            });

            ReloadAsync();
        }

        /// <summary>
        /// Unknown ids get a null title.
        /// </summary>
        private static string GetTitleText(string collectionId)
        {
            return collectionId switch
            {
                ResourceIds.Other.Favorites => Strings.Favorites,
                ResourceIds.Other.History => Strings.History,
                ResourceIds.Other.AllApps => Strings.All,
                ResourceIds.Other.Hubs => Strings.Hubs,
                ResourceIds.Other.TeamHubs => Strings.TeamHubs,
                _ => null,
            };
        }

        /// <summary>
        /// Always resets ContentState to Empty first. Only AllApps, Hubs and TeamHubs set
        /// IsLoginNeeded, to true exactly when there is no current account. For any other id,
        /// IsLoginNeeded is not touched here.
        /// </summary>
        private async void UpdateLoginNeeded()
        {
            ContentState = DataState.Empty;

            if (Id == ResourceIds.Other.AllApps ||
                Id == ResourceIds.Other.Hubs ||
                Id == ResourceIds.Other.TeamHubs)
            {
                var account = await _accountService.GetCurrentAccountAsync();
                IsLoginNeeded = account is null;
            }
        }

        /// <summary>
        /// Maps each loaded entry to a card and replaces the whole card collection in one Reset
        /// call.
        /// </summary>
        protected override async Task ReloadOverrideAsync()
        {
            var cards = (await ServiceLocatorCore.InstallationService
                .GetCollectionInstaller(Id)
                .LoadContentAsync())
                .Select(x => new ResourceCardViewModel(x.Dto, x.Type))
                .ToList();

            Cards.Reset(cards, false);
        }

        protected override Task RefreshOverrideAsync()
        {
            return ServiceLocatorCore.InstallationService
                .GetCollectionInstaller(Id)
                .UpdateAsync();
        }

        /// <summary>
        /// The update action is added before the base call, and it discards the task returned by
        /// RefreshAsync. That refresh still gets RefreshAsync's own error logging and IsRefreshing
        /// handling.
        /// </summary>
        protected override async Task PrepareFunctionMenuAsync(DefaultFunctionPageViewModel page)
        {
            page.Items.Add(new DefaultFunctionActionViewModel(Strings.CheckForUpdates, "\ue721",
                ElementColor.FromHex("#55B1F2"), () => RefreshAsync()));

            await base.PrepareFunctionMenuAsync(page);
        }
    }
}
