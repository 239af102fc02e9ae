/*
 * Base content view that, when built with rotation off, locks the device to its current
 * orientation in the appearing hook and unlocks it in the disappearing hook, so those calls should
 * come in pairs.
 */
using NorneDex.Core.Application.Mobile.Lifecycle;
using Plugin.DeviceOrientation;

namespace cyrolin.Core.Views.Base
{
    public abstract class ContentViewBase : Xamarin.Forms.ContentView, IViewLifecycle
    {
        /// <summary>
        /// Set once at construction; with the default true, both base hooks leave orientation
        /// alone.
        /// </summary>
        private readonly bool _rotateOnOrientationChange;

        public ContentViewBase(bool rotateOnOrientationChange = true)
        {
            _rotateOnOrientationChange = rotateOnOrientationChange;
        }

        public virtual void OnAppearingCustom()
        {
            if (!_rotateOnOrientationChange)
            {
                // Locks to whichever orientation is current at appearance, not a fixed one.
                CrossDeviceOrientation.Current.LockOrientation(CrossDeviceOrientation.Current.CurrentOrientation);
            }
        }

        public virtual void OnDisappearingCustom()
        {
            if (!_rotateOnOrientationChange)
            {
                CrossDeviceOrientation.Current.UnlockOrientation();
            }
        }
    }
}
