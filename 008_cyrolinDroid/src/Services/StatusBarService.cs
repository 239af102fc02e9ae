/*
 * Reports the status bar height as the top safe-area margin. It also shows or hides the status bar
 * by toggling full-screen mode on the main window.
 */
using Android.OS;
using Android.Views;
using NorneDex.Native.Infrastructure;
using NorneDex.Shared.DAL.Configuration;
using Xamarin.Forms.Platform.Android;

namespace cyrolin.Droid.Services
{
    internal class StatusBarService : StatusBarServiceBase
    {
        /// <summary>
        /// In Android the StatusBar height must be calculate, the platform code work only with iOS
        /// </summary>
        public override ElementThickness SafeAreaMargin
        {
            get
            {
                return new ElementThickness(0, this.NativeStatusBarHeight, 0, 0);
            }
        }

        /// <summary>
        /// Reads the system status_bar_height dimension in pixels and converts it to
        /// device-independent units; for example, 72 pixels at a density of 3 gives 24. If the
        /// resource is absent, its identifier is 0 and the height returned is 0.
        /// </summary>
        public double NativeStatusBarHeight
        {
            get
            {
                var statusBarHeightResourceId = MainActivity.Instance.Resources.GetIdentifier("status_bar_height", "dimen", "android");
                if (statusBarHeightResourceId > 0)
                {
                    var statusBarHeight = MainActivity.Instance.Resources.GetDimensionPixelSize(statusBarHeightResourceId);
                    return MainActivity.Instance.FromPixels(statusBarHeight);
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <inheritdoc />
        public override void UpdateStatusBar(bool isVisible)
        {
            // On API levels below 19, this call changes nothing.
            if (((int)Build.VERSION.SdkInt) >= 19)
            {
                // Clearing the Fullscreen flag shows the status bar; adding it hides the status
                // bar.
                if (isVisible)
                    MainActivity.Instance.Window.ClearFlags(WindowManagerFlags.Fullscreen);
                else
                    MainActivity.Instance.Window.AddFlags(WindowManagerFlags.Fullscreen);
            }
        }
    }
}
