/*
 * Raises the native container by an elevation of 2 device-independent units on attach and resets
 * it to zero on detach, so Android draws its own shadow. Devices below API level 21 are skipped
 * because view elevation does not exist there.
 */
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportEffect(typeof(cyrolin.Droid.Effects.DropShadowEffect), cyrolin.Core.Effects.ViewEffects.DropShadowEffect)]

namespace cyrolin.Droid.Effects
{
    class DropShadowEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            if ((int)Build.VERSION.SdkInt < 21)
                return;
            Container.Elevation = Container.Context.ToPixels(2);
        }

        protected override void OnDetached()
        {
            if ((int)Build.VERSION.SdkInt < 21)
                return;
            Container.Elevation = 0;
        }
    }
}
