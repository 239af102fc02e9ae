/*
 * Backs the imprint and legal information page of one app. The constructor starts a background
 * load of the app record, whose imprint is then shown. The two commands open the app's terms of
 * use and privacy policy in the browser and record a telemetry event. Until the load finishes,
 * _app is null and both commands do nothing.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Native.Domain.Telemetry;
using static NorneDex.Native.Domain.Telemetry.Events.AppEvents;
using NorneDex.Shared.DTO;
using Xamarin.Essentials;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    public class LegalInformationFunctionMenuPageViewModel : FunctionPageViewModel
    {
        private readonly string _appId;

        /// <summary>
        /// Set once by LoadData; both commands read it.
        /// </summary>
        private AppPublic _app;

        private string _imprint;

        public string Imprint
        {
            get => this._imprint;
            set => this.SetProperty(ref this._imprint, value, nameof(Imprint));
        }

        public ICommand ViewTermsOfUseCommand { get; }
        public ICommand ViewPrivacyPolicyCommand { get; }

        public LegalInformationFunctionMenuPageViewModel(string appId)
        {
            this._appId = appId ?? throw new ArgumentNullException(nameof(appId));
            this.Title = Strings.ImprintAndLegalInformation;

            this.ViewTermsOfUseCommand = new AsyncCommand(OpenTermsOfUse);
            this.ViewPrivacyPolicyCommand = new AsyncCommand(OpenPrivacyPolicy);

            // Fire-and-forget, so construction does not wait for the network and the page fills in
            // when the load completes.
            TaskExtentions.FireAndForgetSafeAsync(this.LoadData());
        }

        private async Task LoadData()
        {
            this._app = await ServiceLocatorCore.InstallationService.GetAppInstaller(this._appId).GetAsync();

            this.Imprint = this._app.Imprint;
        }

        private async Task OpenTermsOfUse()
        {
            if (this._app == null)
            {
                return;
            }

            await Browser.OpenAsync(this._app.TermsOfUseUrl);

            ServiceLocatorCore.TelemetryService.TrackEvent(new TermsOfUseViewed(this._app));
        }

        private async Task OpenPrivacyPolicy()
        {
            if (this._app == null)
            {
                return;
            }

            // The stored policy URL goes through a factory first; its result is cast to string for
            // the browser and formatted into the error text.
            var privacyPolicyUrl = ServiceLocator.PrivacyPolicyUrlFactory.Create(this._app.PrivacyPolicyUrl);

            try
            {
                await Browser.OpenAsync((string)privacyPolicyUrl);

                ServiceLocatorCore.TelemetryService.TrackEvent(new PrivacyPolicyViewed(this._app));
            }
            catch (Exception e)
            {
                // A failed open shows an error naming the URL and reports the exception with app
                // info; the viewed event is tracked only after a successful open.
                await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, string.Format(Strings.CannotOpenLinkX, privacyPolicyUrl));
                ServiceLocatorCore.TelemetryService.TrackError(e, TelemetryUtil.GetAppInfo(this._app, null));
            }
        }
    }
}
