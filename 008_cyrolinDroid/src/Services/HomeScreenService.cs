/*
 * Pins a launcher shortcut for an app that reopens the main activity with a deep link to that app.
 * The icon is generated from the app and falls back to the launcher foreground image. Any failure
 * is sent to telemetry with the app's details instead of being thrown.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using AndroidX.Core.Content.PM;
using AndroidX.Core.Graphics.Drawable;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Shared.DTO;
using NorneDex.Shared.Util.DeepLinks;
using cyrolin.Core.Services.Platform;

namespace cyrolin.Droid.Services
{
    class HomeScreenService : HomeScreenServiceBase
    {
        /// <summary>
        /// Native support depends on whether the current launcher accepts pin requests.
        /// </summary>
        protected override bool IsSupportedNatively => ShortcutManagerCompat.IsRequestPinShortcutSupported(MainActivity.Instance);

        public override async Task RequestAddToHomeScreenAsync(AppPublic app)
        {
            // The base implementation runs first, before any shortcut is built.
            await base.RequestAddToHomeScreenAsync(app);
            try
            {
                var context = MainActivity.Instance;
                var deeplink = new AppDeepLink(app.Id).BuildAppLink();

                IconCompat icon = null;
                try
                {
                    // Icon generation and decoding run on a thread-pool thread. A failure here
                    // only loses the custom icon, because the error is logged and the fallback
                    // below applies.
                    await Task.Run(async () =>
                    {
                        var imageBytes = await ServiceLocatorCore.AppIconGenerationService.GenerateAppIconAsync(app);
                        var bitmap = await BitmapFactory.DecodeByteArrayAsync(imageBytes, 0, imageBytes.Length);
                        icon = IconCompat.CreateWithAdaptiveBitmap(bitmap);
                    });
                }
                catch (Exception ex)
                {
                    ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "Unable to create shortcut icon", ex);
                }

                if (icon == null)
                    icon = IconCompat.CreateWithResource(context, cyrolin.Droid.Resource.Mipmap.ic_launcher_foreground);

                var intent = new Intent(context, typeof(MainActivity));
                intent.SetAction(Intent.ActionMain);
                // The deep link travels as an intent extra. Because app.Id also serves as the
                // shortcut id, a repeat request for the same app targets the same shortcut.
                intent.PutExtra("nornedex.intent.extra.TOAST_ACTION", deeplink);

                var pinShortcutInfo = new ShortcutInfoCompat.Builder(context, app.Id)
                    .SetIntent(intent)
                    .SetShortLabel(app.Name)
                    .SetIcon(icon)
                    .Build();

                ShortcutManagerCompat.RequestPinShortcut(context, pinShortcutInfo, null);
            }
            catch (Exception ex)
            {
                var dict = TelemetryUtil.GetAppInfo(app, nameof(HomeScreenService) + ".RequestAddToHomeScreen");
                ServiceLocatorCore.TelemetryService.TrackError(ex, dict);
            }
        }
    }
}
