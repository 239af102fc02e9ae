/*
 * Wraps one team for display and lets the user leave it. The leave command checks a shared
 * activity tracker, asks for confirmation, calls the API inside a tracked activity, and then
 * refreshes the profile's teams. An API failure is shown to the user and ends the flow, while a
 * refresh failure is only logged.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Application.ViewModels
{
    public class TeamViewModel : BaseViewModel
    {
        private readonly TeamPublic _team;

        private string _name;
        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public ICommand LeaveCommand { get; private set; }

        public TeamViewModel(TeamPublic team)
        {
            _team = team ?? throw new ArgumentNullException(nameof(team));

            Name = team.Name;
            LeaveCommand = new AsyncCommand(LeaveAsync);
        }

        private async Task LeaveAsync()
        {
            // Returns early while a leave is already tracked as active, so repeated taps don't
            // start a second request.
            if (ServiceLocatorCore.ActivityTrackerManager.LeaveTeam.IsActive())
            {
                return;
            }

            // Goes on only when the user picks the first button, Yes.
            if (await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.LeaveTeam, string.Format(Strings.LeaveTeamXConfirmation, _team.Name), Strings.Yes, Strings.No) != MessageDialogResult.First)
            {
                return;
            }

            // The tracked scope covers both the API call and the refresh, so IsActive stays true
            // until both have finished.
            using (ServiceLocatorCore.ActivityTrackerManager.LeaveTeam.TrackActivity())
            {
                try
                {
                    using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                    {
                        await client.Teams.LeaveAsync(_team);
                    }
                }
                catch (Exception ex)
                {
                    await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
                    return;
                }

                // This step is reached only after the leave succeeded, so a failure here is logged
                // instead of shown.
                try
                {
                    await ServiceLocatorCore.ProfileManager.RefreshTeamsAsync(true);
                }
                catch (Exception ex)
                {
                    ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, null, ex);
                }
            }
        }
    }
}
