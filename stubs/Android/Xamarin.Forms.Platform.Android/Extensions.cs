// Stands in for Xamarin.Forms.Platform.Android's ContextExtensions and ColorExtensions: unit and
// colour conversions between Xamarin.Forms and Android.
using Android.Content;

namespace Xamarin.Forms.Platform.Android
{
    public static class ContextExtensions
    {
        /// <summary>
        /// Device-independent units to pixels, by the screen's density.
        /// </summary>
        public static float ToPixels(this Context self, double dp)
        {
            return (float)(dp * self.Resources.DisplayMetrics.Density);
        }

        public static double FromPixels(this Context self, double pixels)
        {
            return pixels / self.Resources.DisplayMetrics.Density;
        }
    }

    public static class ColorExtensions
    {
        /// <summary>
        /// Color.Default, whose parts are negative, becomes transparent black.
        /// </summary>
        public static global::Android.Graphics.Color ToAndroid(this Color self)
        {
            return global::Android.Graphics.Color.Argb(Part(self.A), Part(self.R), Part(self.G), Part(self.B));
        }

        private static int Part(double value)
        {
            return value < 0 ? 0 : (int)(value * 255);
        }
    }
}
