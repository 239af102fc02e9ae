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
        /// The last lifecycle event of the app's activities; once another activity is resumed, the events of the one
        /// it replaced in front leave it as it is.
        /// </summary>
        public static ActivityEvent CurrentActivityEvent { get; private set; }

        private static Activity _inFront;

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
            _inFront = activity;
            CurrentActivityEvent = ActivityEvent.Resumed;
        }

        public void OnActivityPaused(Activity activity)
        {
            if (activity == _inFront) CurrentActivityEvent = ActivityEvent.Paused;
        }

        public void OnActivityStopped(Activity activity)
        {
            if (activity == _inFront) CurrentActivityEvent = ActivityEvent.Stopped;
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
            if (activity == _inFront) CurrentActivityEvent = ActivityEvent.SaveInstanceState;
        }

        public void OnActivityDestroyed(Activity activity)
        {
            if (activity == _inFront) CurrentActivityEvent = ActivityEvent.Destroyed;
        }
    }
}
