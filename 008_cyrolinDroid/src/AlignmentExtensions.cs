/*
 * Converts Xamarin.Forms text and layout alignments into Android gravity flags, with horizontal
 * and vertical handled by separate methods.
 */
using Android.Views;

using Xamarin.Forms;

namespace cyrolin.Droid
{
    internal static class AlignmentExtensions
    {
        public static GravityFlags ToHorizontalGravityFlags(this TextAlignment alignment)
        {
            switch (alignment)
            {
                case TextAlignment.Center:
                    return GravityFlags.CenterHorizontal;

                case TextAlignment.End:
                    return GravityFlags.Right;

                // Start and any other value map to Left.
                default:
                    return GravityFlags.Left;
            }
        }

        public static GravityFlags ToVerticalGravityFlags(this LayoutAlignment layoutAlignment)
        {
            switch (layoutAlignment)
            {
                case LayoutAlignment.Start:
                    return GravityFlags.Top;

                case LayoutAlignment.End:
                    return GravityFlags.Bottom;

                case LayoutAlignment.Fill:
                    return GravityFlags.FillVertical;

                // Center and any other value map to CenterVertical; Fill becomes FillVertical,
                // which stretches the content instead of positioning it.
                default:
                    return GravityFlags.CenterVertical;
            }
        }
    }
}
