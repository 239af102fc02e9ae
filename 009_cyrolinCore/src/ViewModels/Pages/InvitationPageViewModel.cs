/*
 * Shows a received invitation and lets the user accept it, signing them up or logging them in
 * first when the invitation needs an account. The constructor fills the greeting, the preview card
 * and the sign-up fields from the invitation, and starts a lookup of the current account without
 * awaiting it. Accepting runs through AcceptCommand: it ensures an account, confirms a differing
 * email, asks ProfileManager to accept, then finishes the page and opens the invited app or hub.
 * When sign-up reports the email as already registered, a login page is pushed and its result is
 * awaited before accepting again.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.SignUp;
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.Resources;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;
using NorneDex.Native.Domain.Telemetry.Primitives;
using NorneDex.Native.Domain.Util;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.Util;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;
using NorneDex.Shared.DTO.Enums;
using NorneDex.Shared.DTO.Util;

namespace cyrolin.Core.ViewModels.Pages
{
    /// <summary>
    /// Page for one invitation; the form properties are bound by the view and read back by
    /// AcceptInvitationAsync for express sign-up.
    /// </summary>
    public class InvitationPageViewModel : PageViewModel
    {
        private readonly InvitationPublic _invitation;
        /// <summary>
        /// Optional token passed along with every accept request; null when the caller did not
        /// supply one.
        /// </summary>
        private readonly string _token;
        private readonly IAccountService _accountService;
        /// <summary>
        /// When set, this callback replaces the default navigation that runs after a successful
        /// accept.
        /// </summary>
        private readonly Func<Task> _onInvitationAccepted;

        public InvitationPageViewModel(InvitationPublic invitation, string token = null, Func<Task> onInvitationAccepted = null) : base(Strings.InvitationTitle)
        {
            _invitation = invitation ?? throw new ArgumentNullException(nameof(invitation));
            _token = token;
            _accountService = ServiceLocatorCore.AccountService;
            _onInvitationAccepted = onInvitationAccepted;

            // Entity types other than App, Hub and Team leave Greeting null.
            switch (invitation.EntityType)
            {
                case EntityType.App:
                    Greeting = string.Format(Strings.InvitationGreetingApp, invitation.CreatorName, invitation.EntityName);
                    break;
                case EntityType.Hub:
                    Greeting = string.Format(Strings.InvitationGreetingHub, invitation.CreatorName, invitation.EntityName);
                    break;
                case EntityType.Team:
                    Greeting = string.Format(Strings.InvitationGreetingTeam, invitation.CreatorName, invitation.EntityName);
                    break;
            }

            // If the invitation carries both a resource and a team, the team card assigned below
            // replaces the resource card.
            var typedResource = invitation.Resource;
            if (typedResource != null)
            {
                Card = new ResourceCardViewModel(typedResource, typedResource.Type);
            }

            var team = invitation.Team;
            if (team != null)
            {
                Card = new TeamCardViewModel(team);
            }

            // The invitee's full name is split to prefill the sign-up form; the user can still
            // edit these fields before accepting.
            var nameParts = new FullNameSplitter(invitation.InviteeName);
            FirstName = nameParts.FirstName;
            LastName = nameParts.LastName;
            Email = invitation.InviteeEmail;

            AcceptCommand = new AsyncCommand(AcceptInvitationAsync);
            // Not awaited, so IsRegistrationEnabled starts false and is updated once the account
            // lookup completes.
            RefreshLoginInfo();
        }

        private async void RefreshLoginInfo()
        {
            var currentAccount = await _accountService.GetCurrentAccountAsync();
            // The registration form is offered only when nobody is signed in and the invitation
            // requires authentication.
            IsRegistrationEnabled = currentAccount == null && _invitation.RequiresAuthentication;
        }

        private async Task AcceptInvitationAsync()
        {
            // Ignores repeated taps while an accept is still running; the tracker scope below
            // marks the activity as active.
            if (Activity.IsActive())
            {
                return;
            }

            using (Activity.TrackActivity())
            {
                try
                {                    
                    // Invitations without the authentication requirement skip account handling and
                    // go straight to the accept request.
                    if (_invitation.RequiresAuthentication)
                    {
                        var account = await _accountService.GetCurrentAccountAsync();

                        // No signed-in account: create one through express sign-up using the form
                        // fields and the invitation id, recording attempt and success telemetry.
                        if (account == null)
                        {
                            ServiceLocatorCore.TelemetryService.TrackEvent(new AccountCreateAttempt("express"));

                            account = await _accountService.SignUpAsync(
                                new ExpressSignUpRequest(
                                    new FirstName(FirstName),
                                    new LastName(LastName),
                                    new Email(Email),
                                    new CompanyName(CompanyName),
                                    _invitation.Id
                                )
                            );

                            if (account != null)
                            {
                                ServiceLocatorCore.TelemetryService.TrackEvent(new AccountCreated("express"));
                            }
                        }

                        // A null account, such as a sign-up that returned nothing, ends the flow
                        // without accepting.
                        if (account == null)
                        {
                            return;
                        }

                        if (!string.Equals(_invitation.InviteeEmail, (string)account.Email, StringComparison.OrdinalIgnoreCase))
                        {
                            // Button1 is the first button passed, Yes; any other answer cancels
                            // the accept.
                            if (await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(
                                Strings.Info,
                                string.Format(
                                    Strings.InvitationDifferentEmail,
                                    _invitation.InviteeEmail,
                                    account.Email
                                ), Strings.Yes, Strings.No) != MessageDialogResult.Button1)
                            {
                                return;
                            }
                        }
                    }
                    
                    // A false result ends the flow quietly, skipping telemetry and navigation.
                    if (!await ServiceLocatorCore.ProfileManager.RespondToInvitationAsync(_invitation, InvitationAction.Accept, _token))
                    {
                        return;
                    }
                }
                catch(ApiException ex) when (ex.IsErrorCode(ApiErrorCodes.RegistrationEmailTaken))
                {
                    // The sign-up email already has an account: push a login page prefilled with
                    // Email and wait until its completion handler reports the logged-in account,
                    // or null when login did not complete.
                    var tcs = new TaskCompletionSource<Account>();

                    ServiceLocator.NavigationService.ContentPush(
                        new LoginPageViewModel(LoginMode.Login)
                        {
                            Email = Email,
                            CompletionHandler = (r) => { tcs.TrySetResult(r); }
                        }
                    );

                    var loggedInAccount = await tcs.Task;
                    // Null means the user did not log in, so nothing is accepted.
                    if (loggedInAccount == null)
                    {
                        return;
                    }

                    // Second accept attempt after login; its cancellation and errors are handled
                    // here because the outer handlers do not cover code inside this catch block.
                    try
                    {
                        if (!await ServiceLocatorCore.ProfileManager.RespondToInvitationAsync(_invitation, InvitationAction.Accept, _token))
                        {
                            return;
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        return;
                    }
                    catch (Exception respondEx)
                    {
                        await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(respondEx));
                        return;
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation ends the flow without an error dialog.
                    return;
                }
                catch (Exception ex)
                {
                    await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
                    return;
                }

                // Reached only after a successful accept, either directly or through the login
                // path.
                ServiceLocatorCore.TelemetryService.TrackEvent(new InvitationAccepted());

                // The invitation page is finished before anything else is opened, so the next
                // content does not stack on top of it.
                ServiceLocator.NavigationService.ContentFinish(this);

                if (_onInvitationAccepted != null)
                {
                    await _onInvitationAccepted();
                    return;
                }

                // Default follow-up when no callback was given: open the accepted app or hub by
                // EntityId, or pop back for a team.
                switch (_invitation.EntityType)
                {
                    case EntityType.App:
                        await ServiceLocatorCore.InstallationService.OpenAppAsync(_invitation.EntityId);
                        break;
                    case EntityType.Hub:
                        await ServiceLocatorCore.InstallationService.OpenHubAsync(_invitation.EntityId);
                        break;
                    case EntityType.Team:
                        ServiceLocator.NavigationService.ContentPop();
                        break;
                }
            }
        }

        public string Greeting { get => _greeting; set => SetProperty(ref _greeting, value); }
        private string _greeting;

        public CardViewModel Card { get => _card; set => SetProperty(ref _card, value); }
        private CardViewModel _card;

        public string FirstName { get => _firstName; set => SetProperty(ref _firstName, value); }
        private string _firstName;

        public string LastName { get => _lastName; set => SetProperty(ref _lastName, value); }
        private string _lastName;

        public string CompanyName { get => _companyName; set => SetProperty(ref _companyName, value); }
        private string _companyName;

        public string Email { get => _email; set => SetProperty(ref _email, value); }
        private string _email;

        /// <summary>
        /// Bound to the visibility of the sign-up fields; set by RefreshLoginInfo.
        /// </summary>
        public bool IsRegistrationEnabled { get => _isRegistrationEnabled; set => SetProperty(ref _isRegistrationEnabled, value); }
        private bool _isRegistrationEnabled;

        public ICommand AcceptCommand { get; }
        /// <summary>
        /// Tracker used by AcceptInvitationAsync to block re-entry while an accept is in progress.
        /// </summary>
        public ActivityTracker Activity { get; } = ServiceLocatorCore.ActivityTrackerManager.CreateTracker();
    }
}
