/*
 * Drives the screen that asks the user to accept an app's terms of use before the app opens.
 * InitAsync replaces the passed app with the installer's copy and derives the privacy policy link
 * and title from it; the commands then read that shared _app. Accepting posts consent to the API,
 * stores it in the profile, finishes this page and opens the app with the saved parameters;
 * refusing only pops the page. When the server reports changed terms, the user may update the app,
 * after which InitAsync reloads the data.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Telemetry;
using static NorneDex.Native.Domain.Telemetry.Events.AppEvents;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;
using NorneDex.Shared.DTO.Users.TermsOfUse;
using NorneDex.Shared.DTO.Util;
using Xamarin.Essentials;

namespace NorneDex.Native.Application.ViewModels.Pages
{
    public sealed class AppTermsOfUsePageViewModel : PageViewModel
    {
        private AppPublic _app;
        private readonly AppParameters _parameters;
        private readonly bool _addToRecents;
        /// <summary>
        /// Set only by InitAsync, so the privacy policy command relies on InitAsync having run.
        /// </summary>
        private PrivacyPolicyUrl _privacyPolicyUrl;

        public ActivityTracker Activity { get; } = NorneDex.Native.Domain.ServiceLocatorCore.ActivityTrackerManager.CreateTracker();

        public ICommand AcceptToUCommand { get; }

        public ICommand RefuseToUCommand { get; }

        public ICommand ViewTermsOfUseCommand { get; }

        public ICommand ViewPrivacyPolicyCommand { get; }

        public AppTermsOfUsePageViewModel(AppPublic app, AppParameters parameters = null, bool addToRecents = true) : base()
        {
            _app = app ?? throw new ArgumentNullException(nameof(app));
            _parameters = parameters;
            _addToRecents = addToRecents;

            AcceptToUCommand = new AsyncCommand(HandleTouAcceptedAsync);
            RefuseToUCommand = new AsyncCommand(HandleTouDeniedAsync);
            ViewTermsOfUseCommand = new AsyncCommand(HandleOpenTouAsync);
            ViewPrivacyPolicyCommand = new AsyncCommand(HandleOpenPrivacyPolicyAsync);
            // Uses the app as passed in, since the refreshed copy only arrives in InitAsync.
            ServiceLocatorCore.TelemetryService.TrackEvent(new TermsOfUseOpened(app));
        }

        internal override async Task InitAsync()
        {
            // Replaces the constructor's app with the installer's copy, so the terms URL, privacy
            // URL and title come from the installed version.
            _app = await ((Installer<AppInstallation, AppPublic>)ServiceLocatorCore.InstallationService.GetAppInstaller(_app.Id)).GetAsync();
            _privacyPolicyUrl = ServiceLocator.PrivacyPolicyUrlFactory.Create(_app.PrivacyPolicyUrl);
            Title = _app.Name;
        }

        private async Task HandleTouAcceptedAsync()
        {
            // The tracker stays active for the whole flow, including any error dialog and the
            // optional update.
            using (Activity.TrackActivity())
            {
                using (var client = NorneDex.Native.Domain.ServiceLocatorCore.ApiClientFactory.Create())
                {
                    try
                    {
                        // Consent is given for the terms URL currently loaded; a retry after an
                        // update posts the refreshed URL.
                        var consent = await client.Apps[_app.Id].TermsOfUse.PostConsentAsync(_app.TermsOfUseUrl);

                        await ServiceLocatorCore.ProfileManager.AddTermsOfUseConsentAsync(consent);

                        // The page is finished before the app is opened; if opening fails, the
                        // catch below still reports it, although the page has already been
                        // finished.
                        ServiceLocator.NavigationService.ContentFinish(this);

                        await ServiceLocatorCore.InstallationService.OpenAppAsync(_app.Id, _parameters, _addToRecents);
                        // Reached only when every step above succeeded.
                        NorneDex.Native.Domain.ServiceLocatorCore.TelemetryService.TrackEvent(new TermsOfUseAccepted(_app));
                    }
                    catch (Exception e)
                    {
                        NorneDex.Native.Domain.ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, nameof(TermsOfUseAccepted), e);
                        NorneDex.Native.Domain.ServiceLocatorCore.TelemetryService.TrackError(e, TelemetryUtil.GetAppInfo(_app, null));

                        // Only the terms-changed error offers an update; choosing the install
                        // option (Option1) updates and reloads, leaving the page open for another
                        // accept.
                        if (e is ApiException apiException && apiException.IsErrorCode(ApiErrorCodes.AppTermsOfUseChanged))
                        {
                            if (await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(
                                    Strings.Error,
                                    ErrorMessageHandler.GetErrorMessage(e),
                                    Strings.UpdateAvailableInstall,
                                    Strings.Cancel) == MessageDialogResult.Option1)
                            {
                                await UpdateAppAsync();
                            }
                        }
                        else
                        {
                            // Every other error just shows its message, and the page stays open.
                            await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(
                                Strings.Error,
                                ErrorMessageHandler.GetErrorMessage(e));
                        }
                    }
                }
            }
        }

        private async Task HandleOpenPrivacyPolicyAsync()
        {
            try
            {
                await Browser.OpenAsync(_privacyPolicyUrl);

                // Recorded only after the browser call returns without throwing.
                NorneDex.Native.Domain.ServiceLocatorCore.TelemetryService.TrackEvent(new PrivacyPolicyViewed(_app));
            }
            catch (Exception e)
            {
                await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, string.Format(Strings.CannotOpenLinkX, _privacyPolicyUrl));

                NorneDex.Native.Domain.ServiceLocatorCore.TelemetryService.TrackError(e, TelemetryUtil.GetAppInfo(_app, null));
            }
        }

        private Task HandleTouDeniedAsync()
        {
            // Refusal stores nothing and does not open the app; it only leaves the page.
            ServiceLocator.NavigationService.ContentPop();
            NorneDex.Native.Domain.ServiceLocatorCore.TelemetryService.TrackEvent(new TermsOfUseDenied(_app));

            return Task.CompletedTask;
        }

        private async Task HandleOpenTouAsync()
        {
            await Browser.OpenAsync(_app.TermsOfUseUrl);

            NorneDex.Native.Domain.ServiceLocatorCore.TelemetryService.TrackEvent(new TermsOfUseViewed(_app));
        }

        private async Task UpdateAppAsync()
        {
            try
            {
                await ((Installer<AppInstallation, AppPublic>)ServiceLocatorCore.InstallationService.GetAppInstaller(_app.Id)).UpdateAsync();

                // Reloading after the update refreshes _app, the privacy link and the title, so
                // the next accept uses the new terms.
                await InitAsync();
            }
            catch (Exception e)
            {
                // Errors are logged only; the user sees no dialog and the page keeps its previous
                // data.
                NorneDex.Native.Domain.ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "UpdateApp", e);
            }
        }
    }
}
