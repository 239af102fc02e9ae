/*
 * Extension methods that convert platform values into app values: activity lifecycle events become
 * a foreground or background application state, and Forms text alignment becomes Android vertical
 * gravity.
 */
using Android.Views;
using NorneDex.Native.Domain.AppResource;

using Plugin.CurrentActivity;

using Xamarin.Forms;

namespace cyrolin.Droid
{
	internal static class ActivityEventExtensions
    {
		public static ApplicationState ToApplicationState(this ActivityEvent activityEvent)
        {
            // Created, Started and Resumed count as foreground, and Paused, Stopped and Destroyed
            // count as background. Any other event yields New.
            return activityEvent switch
            {
                ActivityEvent.Created => ApplicationState.ItIsForeground,
                ActivityEvent.Resumed => ApplicationState.ItIsForeground,
                ActivityEvent.Started => ApplicationState.ItIsForeground,
                ActivityEvent.Paused => ApplicationState.ItIsBackground,
                ActivityEvent.Destroyed => ApplicationState.ItIsBackground,
                ActivityEvent.Stopped => ApplicationState.ItIsBackground,
                _ => ApplicationState.New,
            };
        }
    }

    internal static class TextAlignmentExtensions
    {
        /// <summary>
        /// Start maps to Top and End maps to Bottom. Center, and any other value, falls through to
        /// CenterVertical.
        /// </summary>
        internal static GravityFlags ToVerticalGravityFlags(this TextAlignment alignment) =>
            alignment == TextAlignment.Start
                ? GravityFlags.Top
                : alignment == TextAlignment.End
                    ? GravityFlags.Bottom
                    : GravityFlags.CenterVertical;
    }
}
