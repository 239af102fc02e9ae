// Stands in for Xamarin.Forms.Platform.Android's Forms class: Init puts the Android stand-in's
// platform services in place, so that Xamarin.Forms runs on the stand-in phone's main thread; and the
// host runs that main thread with RunMainLoop.
using System;
using System.Globalization;
using System.Threading;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Makes the calling thread the main thread and sets Device's platform services, device
        /// information and idiom (a phone), the system resources Application asks for, and the
        /// phone's locale.
        /// </summary>
        public static void Init(Context activity, Bundle bundle)
        {
            if (activity == null)
            {
                throw new ArgumentNullException(nameof(activity));
            }

            MainLooper.Bind();
            if (!IsInitialized)
            {
                // The stand-in phone's locale: a process without one (the invariant culture) gets en-US, as a
                // phone always has a language and region. It is the threads' default, which the app may change.
                if (string.IsNullOrEmpty(CultureInfo.CurrentCulture.Name))
                {
                    CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("en-US");
                }

                Device.PlatformServices = new AndroidPlatformServices();
                DependencyService.Register<Internals.ISystemResourcesProvider, SystemResourcesProvider>();
                Device.Info = new AndroidDeviceInfo(activity.Resources.DisplayMetrics);
                Device.SetIdiom(TargetIdiom.Phone);
                IsInitialized = true;
            }
        }

        /// <summary>
        /// Runs the main thread on the calling thread until the application quits
        /// (Device.PlatformServices.QuitApplication).
        /// </summary>
        public static void RunMainLoop()
        {
            MainLooper.Run(null, Timeout.InfiniteTimeSpan);
        }
    }
}
