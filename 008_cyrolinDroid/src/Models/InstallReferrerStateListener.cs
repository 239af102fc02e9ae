/*
 * Receives Install Referrer connection callbacks, saves the referrer string through the UTM
 * parameters service, and reports an install event carrying those parameters to telemetry. A
 * disconnect immediately starts a new connection with this same listener.
 */
using System;
using System.Linq;

using Com.Android.Installreferrer.Api;

using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Telemetry;

namespace cyrolin.Droid.Models
{
    public class InstallReferrerStateListener : Java.Lang.Object, IInstallReferrerStateListener
    {
        private readonly InstallReferrerClient _installReferrerClient;
        private readonly IUtmParametersService _utmParametersService;

        private readonly ITelemetryService _telemetryService;

        public InstallReferrerStateListener(InstallReferrerClient installReferrerClient, IUtmParametersService utmParametersService, ITelemetryService telemetryService)
        {
            _installReferrerClient = installReferrerClient ?? throw new ArgumentNullException(nameof(installReferrerClient));
            _utmParametersService = utmParametersService ?? throw new ArgumentNullException(nameof(utmParametersService));
            _telemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));
        }

        public void OnInstallReferrerServiceDisconnected()
        {
            _installReferrerClient.StartConnection(this);
        }

        public void OnInstallReferrerSetupFinished(int responseCode)
        {
            try
            {
                switch (responseCode)
                {
                    case InstallReferrerClient.InstallReferrerResponse.Ok:
                        {
                            // The referrer string is read from the client while it is still
                            // connected, and the connection is ended only after saving. The event
                            // then reports the parameters as the service returns them, with each
                            // value boxed as object.
                            _utmParametersService.Save(_installReferrerClient.InstallReferrer.InstallReferrer);
                            _installReferrerClient.EndConnection();

                            var utmParameters = _utmParametersService.Get();
                            _telemetryService.TrackEvent("App install", utmParameters.ToDictionary(x => x.Key, x => (object)x.Value));

                            break;
                        }
                    // Both error codes throw only so that the catch below reports them through
                    // TrackError. Any other response code is ignored.
                    case InstallReferrerClient.InstallReferrerResponse.FeatureNotSupported:
                        throw new InvalidOperationException("InstallReferrer error: Feature not supported");
                    case InstallReferrerClient.InstallReferrerResponse.ServiceUnavailable:
                        throw new InvalidOperationException("InstallReferrer error: Service unavailable");
                }
            }
            catch (Exception ex)
            {
                // Every exception is tracked and swallowed, including a failed save or telemetry
                // call, so no error escapes the callback.
                _telemetryService.TrackError(ex);
            }
        }
    }
}
