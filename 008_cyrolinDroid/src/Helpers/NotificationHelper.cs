/*
 * Builds and posts notifications that reopen MainActivity when tapped, optionally carrying a toast
 * action as an intent extra. On Android O and later, the constructor registers the general
 * channel. GetNotification returns a builder that the caller can still adjust. Notify then builds
 * that notification and posts it through a NotificationManager that is fetched on first use.
 */
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.Content;

using NorneDex.Native.Domain.Resources;

namespace cyrolin.Droid.Helpers
{
    class NotificationHelper: ContextWrapper
    {
        public const string GeneralChannelId = "generalChannel";

        private NotificationManager manager;
        /// <summary>
        /// Fetched from the system on first access and cached in the field for later calls.
        /// </summary>
        public NotificationManager Manager => manager ?? (manager = (NotificationManager)GetSystemService(NotificationService));

        public NotificationHelper(Context context) : base(context)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                CreateChannel(GeneralChannelId, Strings.GeneralNotificationChannel);
            }
        }

        public Notification.Builder GetNotification(string channelId, string title, string body, string toastAction)
        {
            var resultIntent = new Intent(this, typeof(MainActivity));

            if (toastAction != null)
            {
                resultIntent.PutExtra("nornedex.intent.extra.TOAST_ACTION", toastAction);
            }

            Notification.Builder notificationBuilder;
            // Notification channels exist only from Android O. Older versions get a builder with
            // no channel that uses all default sound, vibration and light settings.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                notificationBuilder = new Notification.Builder(ApplicationContext, channelId);
            }
            else
            {
                notificationBuilder = new Notification.Builder(ApplicationContext).SetDefaults(NotificationDefaults.All);
            }
            
            // The pending intent's request code is the toast action's hash, or 0 when there is no
            // action. Notifications with different actions therefore keep separate intents, while
            // UpdateCurrent refreshes the extras of an existing intent with the same code.
            return notificationBuilder
                .SetContentTitle(title)
                .SetContentText(body)
                .SetSmallIcon(Resource.Drawable.notification_icon)
                .SetColor(ContextCompat.GetColor(ApplicationContext, Resource.Color.primary))
                .SetContentIntent(PendingIntent.GetActivity(this, toastAction?.GetHashCode() ?? 0, resultIntent, PendingIntentFlags.Immutable | PendingIntentFlags.UpdateCurrent))
                .SetAutoCancel(true);
        }

        public void Notify(int id, Notification.Builder notification)
        {
            Manager.Notify(id, notification.Build());
        }

        private void CreateChannel(string channelId, string channelName)
        {
            var channel = new NotificationChannel(channelId, channelName, NotificationImportance.Default)
            {
                LightColor = (int) Android.Graphics.Color.Green,
                LockscreenVisibility = NotificationVisibility.Public
            };

            channel.CanShowBadge();
            channel.EnableLights(true);
            Manager.CreateNotificationChannel(channel);
        }
    }
}
