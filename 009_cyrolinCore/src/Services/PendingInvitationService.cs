/*
 * Fetches an invitation from the API, either by its id or as the one pending on a resource, and
 * hands any invitation found to Show, which logs a telemetry event and pushes an invitation page.
 * The two entry points fail differently. ShowInvitationAsync catches every error, shows its
 * message in a dialog, logs a warning and returns false. ShowPendingInvitationAsync has no catch,
 * so a failed request throws to its caller.
 */
using System;
using System.Threading.Tasks;
using cyrolin.Core.ViewModels.Pages;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.PendingInvitation;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Shared.DTO;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;

namespace cyrolin.Core.Services
{
    /// <summary>
    /// Shows an invitation that waits for the user on the invitation page; accepting it there opens the app or hub.
    /// </summary>
    class PendingInvitationService : IPendingInvitationService
    {
        public async Task<bool> ShowInvitationAsync(string invitationId)
        {
            if (invitationId == null)
            {
                throw new ArgumentNullException(nameof(invitationId));
            }

            // Failures from creating the client, from the request and from Show all land in the
            // catch below; only the null check above throws to the caller.
            try
            {
                using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                {
                    Show(await client.Invitations.GetAsync(invitationId));
                }

                return true;
            }
            catch (Exception ex)
            {
                await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Warning, null, exception: ex);
                return false;
            }
        }

        public async Task<bool> ShowPendingInvitationAsync(string resourceId)
        {
            if (resourceId == null)
            {
                throw new ArgumentNullException(nameof(resourceId));
            }

            // Only a signed-in user can hold an invitation.
            if (await ServiceLocatorCore.AccountService.GetCurrentAccountAsync() == null)
            {
                return false;
            }

            InvitationPublic invitation;
            using (var client = ServiceLocatorCore.ApiClientFactory.Create())
            {
                invitation = await client.Resources[resourceId].GetPendingInvitationAsync();
            }

            // When the API gives no invitation, nothing is tracked or shown and false is returned.
            if (invitation == null)
            {
                return false;
            }

            Show(invitation);
            return true;
        }

        /// <summary>
        /// The telemetry event is sent before the page is pushed, so it is logged even if
        /// navigation then fails.
        /// </summary>
        private static void Show(InvitationPublic invitation)
        {
            ServiceLocatorCore.TelemetryService.TrackEvent(new PendingInvitationReceived());
            ServiceLocator.NavigationService.ContentPush(new InvitationPageViewModel(invitation));
        }
    }
}
