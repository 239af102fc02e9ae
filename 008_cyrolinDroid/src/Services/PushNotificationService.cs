/*
 * Registers the device for push notifications. It checks for Google Play services, fetches a
 * Firebase token and sends the token to the backend along with notification templates. Backend
 * registration is skipped unless a token exists, Forms is initialized and no database upgrade is
 * pending. Errors in either step are logged to telemetry rather than thrown.
 */
using System;
using System.Threading.Tasks;
using Android.Gms.Common;
using Android.Gms.Extensions;
using Firebase.Messaging;
using Newtonsoft.Json.Linq;
using NorneDex.Native.Application;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Telemetry;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;
using NorneDex.Native.Infrastructure;
using NorneDex.Shared.DTO.Client;
using Xamarin.Forms;
using Application = Android.App.Application;

namespace cyrolin.Droid.Services
{
    internal class PushNotificationService : PushNotificationServiceBase
    {
        /// <inheritdoc />
        public async override void RegisterPushNotifications()
        {
            try
            {
                var resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Application.Context);
                // Without Play services no token can be fetched, so the error code is reported and
                // registration stops.
                if (resultCode != ConnectionResult.Success)
                {
                    ServiceLocatorCore.TelemetryService.TrackEvent(new GooglePlayServicesNotAvailable { ErrorCode = resultCode });
                    return;
                }

                // Only this exact package name, compared case-insensitively, fetches a token;
                // other builds skip registration.
                if (Application.Context.PackageName.Equals("net.nornedex.nornedex", StringComparison.OrdinalIgnoreCase))
                {
                    var registrationId = (await FirebaseMessaging.Instance.GetToken())?.ToString();
                    await RegisterWithBackendAsync(registrationId);
                }
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, nameof(RegisterPushNotifications), ex);
            }
        }

        public async override Task RegisterWithBackendAsync(string token)
        {
            try
            {
                if (token == null)
                    return;

                if (!Forms.IsInitialized)
                    return;

                if (ServiceLocatorCore.DatabaseUpgradeService.UpgradeRequired)
                    return;

                // The $(...) markers are sent as literal strings inside the templates.
                var toastData = new JObject
                {
                    ["data"] = new JObject
                    {
                        ["toast_title"] = "$(toastTitle)",
                        ["toast_body"] = "$(toastBody)",
                        ["toast_action"] = "$(toastAction)",
                    }
                };

                var actionData = new JObject
                {
                    ["data"] = new JObject
                    {
                        ["action"] = "$(actionParam)",
                    }
                };

                // Each template body is the serialized text of its JObject, so the payload holds
                // JSON strings inside JSON rather than nested objects.
                var payload = new JObject
                {
                    ["toast"] = new JObject
                    {
                        ["body"] = toastData.ToString(),
                    },
                    ["action"] = new JObject
                    {
                        ["body"] = actionData.ToString(),
                    }
                };

                // The client is disposed once the registration call completes, whether the call
                // succeeds or throws.
                using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                    await client.Installations.RegisterPushAsync("gcm", token, ServiceLocatorCore.SettingsService.InstallationId, payload);
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, nameof(RegisterPushNotifications), ex);
            }
        }
    }
}
