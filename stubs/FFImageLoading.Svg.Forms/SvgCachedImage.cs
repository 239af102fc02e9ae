// Stands in for FFImageLoading.Svg.Forms' SvgCachedImage: a CachedImage for SVG sources that can
// leave out the fade-in. Nothing is loaded or drawn.
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : CachedImage
    {
        public static readonly BindableProperty FadeAnimationEnabledProperty =
            BindableProperty.Create(nameof(FadeAnimationEnabled), typeof(bool), typeof(SvgCachedImage), true);

        /// <summary>
        /// Whether a loaded image fades in.
        /// </summary>
        public bool FadeAnimationEnabled
        {
            get => (bool)GetValue(FadeAnimationEnabledProperty);
            set => SetValue(FadeAnimationEnabledProperty, value);
        }
    }
}
