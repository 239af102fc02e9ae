/*
 * Reads and replaces an EditText's compound drawables by side. Reading indexes the four-element
 * array Android returns in left, top, right, bottom order, so the position enum's numeric values
 * must follow that order.
 */
using System;

using Android.Graphics.Drawables;
using Android.Widget;

namespace cyrolin.Droid
{
    internal static class EditTextExtensions
    {
        public static bool HasCompoundDrawable(this EditText editText, CompoundDrawablePosition position)
        {
            if (editText == null)
            {
                throw new ArgumentNullException(nameof(editText));
            }

            // Goes through GetCompoundDrawable, so it has the same index requirement.
            return editText.GetCompoundDrawable(position) != null;
        }

        public static Drawable GetCompoundDrawable(this EditText editText, CompoundDrawablePosition position)
        {
            if (editText == null)
            {
                throw new ArgumentNullException(nameof(editText));
            }

            Drawable[] drawables = editText.GetCompoundDrawables();

            // The cast requires the enum to hold 0 to 3 in left, top, right, bottom order; any
            // value outside that range throws IndexOutOfRangeException.
            return drawables[(int)position];
        }

        public static void SetCompoundDrawable(this EditText editText, Drawable drawable, CompoundDrawablePosition position)
        {
            if (editText == null)
            {
                throw new ArgumentNullException(nameof(editText));
            }

            // Each case passes null for the other three sides, so setting one side clears the
            // rest; drawables are sized to their own intrinsic width and height. A position
            // outside the four cases changes nothing.
            switch (position)
            {
                case CompoundDrawablePosition.Left:
                    editText.SetCompoundDrawablesWithIntrinsicBounds(drawable, null, null, null);
                    break;

                case CompoundDrawablePosition.Top:
                    editText.SetCompoundDrawablesWithIntrinsicBounds(null, drawable, null, null);
                    break;

                case CompoundDrawablePosition.Right:
                    editText.SetCompoundDrawablesWithIntrinsicBounds(null, null, drawable, null);
                    break;

                case CompoundDrawablePosition.Bottom:
                    editText.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, drawable);
                    break;
            }
        }
    }
}
