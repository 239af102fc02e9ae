using NorneDex.Native.Application.Command;
using NorneDex.Shared.DAL.Configuration;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    /// <summary>
    /// Action that adds a switch whose change runs an async callback.
    /// </summary>
    public class FunctionActionItemWithSecondaryActionViewModel : DefaultFunctionActionViewModel
    {
        private readonly Func<bool, Task> _onSecondaryActionTriggered;
        private bool _isSwitcherOn;
        private bool _isSwitcherChangedCommandExecuting;

        public bool IsSwitcherOn { get => _isSwitcherOn; set => SetProperty(ref _isSwitcherOn, value); }
        public bool IsSwitcherChangedCommandExecuting { get => _isSwitcherChangedCommandExecuting; set => SetProperty(ref _isSwitcherChangedCommandExecuting, value); }

        public ICommand OnSwitcherChangedCommand { get; }

        public FunctionActionItemWithSecondaryActionViewModel(string caption, 
            string icon, 
            ElementColor iconColor, 
            Action onTapped, 
            Func<bool, Task> onSecondaryActionTriggered,
            bool isSwithcerOn) : base(caption, icon, iconColor, onTapped)
        {
            _onSecondaryActionTriggered = onSecondaryActionTriggered ?? throw new ArgumentNullException(nameof(onSecondaryActionTriggered));

            IsSwitcherOn = isSwithcerOn;

            OnSwitcherChangedCommand = new AsyncCommand<bool>(
                                            async (switcherState) => await OnSwitcherChangedCommandHandler(switcherState),
                                            (switcherState) => !IsSwitcherChangedCommandExecuting);
        }

        private async Task OnSwitcherChangedCommandHandler(bool switcherState)
        {
            IsSwitcherChangedCommandExecuting = true;
            // The switch state is updated before awaiting, so the UI reflects it at once.
            IsSwitcherOn = switcherState;
            try
            {
                await _onSecondaryActionTriggered(switcherState);
            }
            finally
            {
                // Runs even if the callback throws, so the command does not stay blocked.
                IsSwitcherChangedCommandExecuting = false;
            }
        }
    }
}
