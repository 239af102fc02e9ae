using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Helpers;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Activity;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    /// <summary>
    /// Side menu page holding a fixed list of actions and forwarding selections to them.
    /// </summary>
    public class DefaultFunctionPageViewModel : FunctionPageViewModel
    {
        private string _lastUpdateInfo = string.Empty;

        private ICommand _checkUpdateCommand;

        public List<FunctionActionViewModel> Items { get; } = new List<FunctionActionViewModel>();

        public ActivityTracker Activity { get; set; }

        public string LastUpdateInfo
        {
            get => _lastUpdateInfo;
            set => SetProperty(ref _lastUpdateInfo, value);
        }

        public ICommand CheckUpdateCommand
        {
            get => _checkUpdateCommand;
            set => SetProperty(ref _checkUpdateCommand, value);
        }

        public ICommand ItemSelectedCommand { get; private set; }

        public DefaultFunctionPageViewModel()
        {
            ItemSelectedCommand = new AsyncCommand<FunctionActionViewModel>(
                              (o) => ItemSelectedAsync(o));
        }

        /// <summary>
        /// A null selection throws instead of being ignored.
        /// </summary>
        private Task ItemSelectedAsync(FunctionActionViewModel item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            item.Tapped();
            return Task.CompletedTask;
        }
    }
}
