/*
 * Lists the hubs held in one fixed collection as cards. Reload loads the collection's installed
 * content into the card list, and refresh asks the collection installer to update. The constructor
 * starts the first load.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Collections.Generic;
using System;
using System.Reactive;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;

namespace cyrolin.Core.ViewModels.Pages
{
    public class HubsPageViewModel : CardPageViewModel
    {
        private readonly Subject<Unit> _reload = new Subject<Unit>();

        public HubsPageViewModel() : base(Strings.Hubs, null)
        {
            Cards = new ResetCollection<CardViewModel>();
            CanRefresh = true;
            _reload
                .Throttle(TimeSpan.FromSeconds(0.5))
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(o => ReloadAsync());

            // The first load starts here without waiting, so the cards can be empty until it
            // completes.
            ReloadAsync();
        }

        protected override async Task ReloadOverrideAsync()
        {
            // The same collection id literal is used by refresh, so both act on the same
            // collection. Reset replaces the whole card list.
            List<CardViewModel> cards = (await ServiceLocatorCore.InstallationService.GetCollectionInstaller("a163c5e2-2514-4fb8-b253-18961c4e967d").LoadContentAsync())
                .Select(x => new ResourceCardViewModel(x.Dto, x.Type))
                .ToList<CardViewModel>();

            Cards.Reset(cards);
        }

        protected override Task RefreshOverrideAsync()
        {
            return ServiceLocatorCore.InstallationService.GetCollectionInstaller("a163c5e2-2514-4fb8-b253-18961c4e967d").UpdateAsync();
        }
    }
}
