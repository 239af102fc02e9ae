/*
 * Handles incoming Firebase Cloud Messaging payloads and token refreshes. A data message may carry
 * an "action", which is handed to the shared push-notification service on the main thread. It may
 * also carry "toast_title", "toast_body" and "toast_action", which become a local notification on
 * the "generalChannel" channel. When both kinds of key are present, both paths run for the same
 * message. New tokens are registered with the backend only once Xamarin.Forms is initialized.
 */
using System;
using Android.App;
using Firebase.Messaging;
using NorneDex.Native.Domain;
using cyrolin.Droid.Helpers;
using Xamarin.Forms;

namespace cyrolin.Droid.Firebase
{
    [Service(Exported = false)]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    internal class AltenorFirebaseMessagingService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));

            // When Forms is not yet initialized, the action is dropped rather than queued.
            if (message.Data.TryGetValue("action", out var action) && Forms.IsInitialized)
            {
                ServiceLocatorCore.MainThreadService.RunOnMainThread(() => ServiceLocatorCore.PushNotificationService.ProcessAction(action));
            }

            if (message.Data.TryGetValue("toast_title", out var title))
            {
                // Body and action are optional; when a key is missing, TryGetValue leaves the
                // variable null and it is passed on as null.
                message.Data.TryGetValue("toast_body", out string body);

                message.Data.TryGetValue("toast_action", out string notificationAction);

                var notificationManager = new NotificationHelper(this);
                var builder = notificationManager.GetNotification("generalChannel", title, body, notificationAction);

                // A random id from 1 to 999,999 gives each notification its own slot, so a new
                // toast normally appears alongside earlier ones instead of replacing them.
                notificationManager.Notify(new Random().Next(1, 1000000), builder);
            }
        }

        public override async void OnNewToken(string p0)
        {
            base.OnNewToken(p0);

            if (Forms.IsInitialized)
            {
                await ServiceLocatorCore.PushNotificationService.RegisterWithBackendAsync(p0);
            }
        }
    }
}
