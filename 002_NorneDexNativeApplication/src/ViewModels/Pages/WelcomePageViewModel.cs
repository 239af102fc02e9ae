/*
 * Welcome page view model whose sign-up command records a telemetry event, then tries to close the
 * page and, if that succeeds, pushes a default-mode login page.
 */
using NorneDex.Native.Application.Command;
using NorneDex.Native.Domain;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;

using System.Threading.Tasks;
using System.Windows.Input;

namespace NorneDex.Native.Application.ViewModels.Pages
{
    public class WelcomePageViewModel : PageViewModel
    {
        public WelcomePageViewModel() : base(null, null)
        {
            GoToSignupCommand = new AsyncCommand(GoToSignUpAsync);
        }

        public ICommand GoToSignupCommand { get; }

        private Task GoToSignUpAsync()
        {
            ServiceLocatorCore.TelemetryService.TrackEvent(new WelcomePageSignUpButtonClicked());
       
            // Login is pushed only when TryExecute on the close command returns true; the work
            // runs synchronously, hence the completed task.
            if (CloseCommand.TryExecute(null))
            {
                ServiceLocator.NavigationService.ContentPush(new LoginPageViewModel(LoginMode.Default));
            }
            return Task.CompletedTask;
        }
    }
}
