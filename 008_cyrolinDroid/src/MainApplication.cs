using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Plugin.CurrentActivity;

namespace cyrolin.Droid
{
    /// <summary>
    /// The app's process. It follows the lifecycle of the app's activities, so the app can tell
    /// whether it is in the foreground.
    /// </summary>
    [Application]
    public class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {
        public MainApplication(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        /// <summary>
        /// The last lifecycle event of any of the app's activities.
        /// </summary>
        public static ActivityEvent CurrentActivityEvent { get; private set; }

        public override void OnCreate()
        {
            base.OnCreate();
            RegisterActivityLifecycleCallbacks(this);
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            CurrentActivityEvent = ActivityEvent.Created;
        }

        public void OnActivityStarted(Activity activity)
        {
            CurrentActivityEvent = ActivityEvent.Started;
        }

        public void OnActivityResumed(Activity activity)
        {
            CurrentActivityEvent = ActivityEvent.Resumed;
        }

        public void OnActivityPaused(Activity activity)
        {
            CurrentActivityEvent = ActivityEvent.Paused;
        }

        public void OnActivityStopped(Activity activity)
        {
            CurrentActivityEvent = ActivityEvent.Stopped;
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
            CurrentActivityEvent = ActivityEvent.SaveInstanceState;
        }

        public void OnActivityDestroyed(Activity activity)
        {
            CurrentActivityEvent = ActivityEvent.Destroyed;
        }
    }
}
