/*
 * Base for menu pages that show a list of items and a row of actions. Subclasses pass new items to
 * SetItemsAsync, which materialises them and marks each one's ownership against the current
 * account. Only then does it publish the list through Items, so bindings see it already marked.
 * Both commands forward the selected entry to its own Tapped method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Activity;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    public abstract class ItemFunctionPageViewModel : FunctionPageViewModel
    {
        private readonly IAccountService _accountService = ServiceLocatorCore.AccountService;
        /// <summary>
        /// Subclasses wrap their loading work in Activity.TrackActivity().
        /// </summary>
        public ActivityTracker Activity { get; } = ServiceLocatorCore.ActivityTrackerManager.CreateTracker();

        private IList<FunctionItemViewModel> _items;
        private FunctionActionViewModel[] _actions;

        public IList<FunctionItemViewModel> Items
        {
            get => this._items;
            private set => this.SetProperty(ref this._items, value, nameof(Items));
        }

        public FunctionActionViewModel[] Actions
        {
            get => this._actions;
            set => this.SetProperty(ref this._actions, value, nameof(Actions));
        }

        public ICommand ItemSelectedCommand { get; }
        public ICommand ActionSelectedCommand { get; }

        protected ItemFunctionPageViewModel()
        {
            ItemSelectedCommand = new AsyncCommand<FunctionItemViewModel>(o => ItemSelectedAsync(o));
            ActionSelectedCommand = new AsyncCommand<FunctionActionViewModel>(o => ActionSelectedAsync(o));
        }

        protected async Task SetItemsAsync(IEnumerable<FunctionItemViewModel> items)
        {
            if (items == null) { throw new ArgumentNullException(nameof(items)); }

            // ToList runs the lazy query once, so CheckIfOwner marks the same item instances that
            // end up in Items.
            this.Items = await this.CheckForOwnerAsync(items.ToList());
        }

        private async Task<List<FunctionItemViewModel>> CheckForOwnerAsync(List<FunctionItemViewModel> items)
        {
            // An empty list skips the account lookup entirely and is published as is.
            if (items.Any())
            {
                var account = await _accountService.GetCurrentAccountAsync();
                // No current account yields a null id, which marks every item as not owned.
                var accountId = account?.Id.ToString();

                foreach (var item in items)
                {
                    // Null entries are skipped and stay in the list.
                    item?.CheckIfOwner(accountId);
                }
            }

            return items;
        }

        private Task ItemSelectedAsync(FunctionItemViewModel item)
        {
            if (item == null) { throw new ArgumentNullException(nameof(item)); }

            item.Tapped();

            return Task.CompletedTask;
        }

        private Task ActionSelectedAsync(FunctionActionViewModel item)
        {
            if (item == null) { throw new ArgumentNullException(nameof(item)); }

            item.Tapped();

            return Task.CompletedTask;
        }
    }
}
