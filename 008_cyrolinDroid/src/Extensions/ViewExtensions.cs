/*
 * Applies and clears elevation shadows on Forms renderers. The sizes come from a
 * VisualElementShadow in device-independent units and are set on the native view in pixels.
 */
using System;
using Android.OS;

using cyrolin.Droid.Models;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace cyrolin.Droid.Extensions
{
    internal static class ViewExtensions
    {
        public static void AddShadow<T>(this VisualElementRenderer<T> viewRenderer,
            VisualElementShadow visualElementShadow) where T : VisualElement
        {
            if (viewRenderer == null) throw new ArgumentNullException(nameof(viewRenderer));
            // The outline spot shadow colour can only be set from Android P (API 28), so older
            // versions keep the system shadow colour.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.P) viewRenderer.SetOutlineSpotShadowColor(visualElementShadow.Color);

            // ToPixels scales by screen density, so the Default TranslationZ of 20 becomes 40
            // pixels on a density-2 screen.
            viewRenderer.TranslationZ = Android.App.Application.Context.ToPixels(visualElementShadow.TranslationZ);
            viewRenderer.Elevation = Android.App.Application.Context.ToPixels(visualElementShadow.Elevation);
        }

        public static void RemoveShadow<T>(this VisualElementRenderer<T> viewRenderer) where T : VisualElement
        {
            if (viewRenderer == null) throw new ArgumentNullException(nameof(viewRenderer));
            // From Android R, the shadow colour becomes transparent and both Z values are zeroed.
            // Below R, the background is dropped and only Elevation is zeroed, so TranslationZ
            // keeps its value.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.R)
            {
                viewRenderer.SetOutlineSpotShadowColor(Android.Graphics.Color.Transparent);
                viewRenderer.TranslationZ = 0;
                viewRenderer.Elevation = 0;
            }
            else
            {
                viewRenderer.Background = null;
                viewRenderer.Elevation = 0;
            }
        }
    }
}
