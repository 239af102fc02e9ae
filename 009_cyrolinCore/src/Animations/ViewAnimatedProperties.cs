/*
 * Declares two attached double properties with Get and Set helpers. Setting one raises
 * PropertyChanged on the view under the property's name, which is the change the size animation
 * behaviors listen for.
 */
using Xamarin.Forms;

namespace cyrolin.Core.Animations
{
    /// <summary>
    /// Attached target sizes of a view. Setting one lets the view's size animation behaviors
    /// (ChangeWidthAnimationBehavior, ChangeHeightAnimationBehavior) move the view to it.
    /// </summary>
    public static class ViewAnimatedProperties
    {
        /// <summary>
        /// Defaults to -1 until set. Setting the value the view already holds raises no change, so
        /// the width animation does not replay.
        /// </summary>
        public static readonly BindableProperty WidthToAnimateToProperty = BindableProperty.CreateAttached(
            "WidthToAnimateTo",
            typeof(double),
            typeof(ViewAnimatedProperties),
            -1d);

        /// <summary>
        /// Same default and rule as the width: only a changed height triggers the height behavior.
        /// </summary>
        public static readonly BindableProperty HeightToAnimateToProperty = BindableProperty.CreateAttached(
            "HeightToAnimateTo",
            typeof(double),
            typeof(ViewAnimatedProperties),
            -1d);

        public static double GetWidthToAnimateTo(BindableObject obj)
        {
            return (double)obj.GetValue(WidthToAnimateToProperty);
        }

        public static void SetWidthToAnimateTo(BindableObject obj, double value)
        {
            obj.SetValue(WidthToAnimateToProperty, value);
        }

        public static double GetHeightToAnimateTo(BindableObject obj)
        {
            return (double)obj.GetValue(HeightToAnimateToProperty);
        }

        public static void SetHeightToAnimateTo(BindableObject obj, double value)
        {
            obj.SetValue(HeightToAnimateToProperty, value);
        }
    }
}
