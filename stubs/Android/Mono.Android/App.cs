// Stands in for Mono.Android's Android.App: the application, activities, services, their manifest
// attributes, alert dialogs, notifications and pending intents; and StandInPhone, the host's handle
// on the stand-in phone (launching activities, and what the app showed or sent out).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Theme { get; set; }

        public bool MainLauncher { get; set; }

        public bool NoHistory { get; set; }

        public string Label { get; set; }

        public string Icon { get; set; }

        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
    }

    /// <summary>
    /// Marks the app's own application class, which the phone creates before the app's first
    /// activity.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
    }

    /// <summary>
    /// The app's process-wide context. The last application created is the current one; without one,
    /// a plain application stands in.
    /// </summary>
    public class Application : ContextWrapper
    {
        private static Application _current;

        public Application()
            : base(null)
        {
            _current = this;
        }

        public Application(IntPtr javaReference, JniHandleOwnership transfer)
            : this()
        {
        }

        public static Android.Content.Context Context => _current ?? new Application();

        private readonly List<IActivityLifecycleCallbacks> _lifecycleCallbacks = new List<IActivityLifecycleCallbacks>();

        public virtual void OnCreate()
        {
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            _lifecycleCallbacks.Add(callback ?? throw new ArgumentNullException(nameof(callback)));
        }

        /// <summary>
        /// Tells the current application's lifecycle callbacks of an activity's event.
        /// </summary>
        internal static void Dispatch(Action<IActivityLifecycleCallbacks> notify)
        {
            foreach (var callback in _current?._lifecycleCallbacks.ToArray() ?? Array.Empty<IActivityLifecycleCallbacks>())
            {
                notify(callback);
            }
        }

        /// <summary>
        /// Told of every lifecycle event of the app's activities.
        /// </summary>
        public interface IActivityLifecycleCallbacks : IJavaObject
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);

            void OnActivityStarted(Activity activity);

            void OnActivityResumed(Activity activity);

            void OnActivityPaused(Activity activity);

            void OnActivityStopped(Activity activity);

            void OnActivitySaveInstanceState(Activity activity, Bundle outState);

            void OnActivityDestroyed(Activity activity);
        }
    }

    /// <summary>
    /// A screen. StandInPhone.Launch creates it and runs OnCreate, OnStart and OnResume, which tell
    /// the application's lifecycle callbacks, or hands a running one a new intent (OnNewIntent) as its
    /// launch mode asks; Finish closes it.
    /// </summary>
    public class Activity : ContextWrapper
    {
        public Activity()
            : base(null)
        {
            Window = new Window(this);
        }

        public Intent Intent { get; set; }

        public Window Window { get; }

        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        public View FindViewById(int id)
        {
            return Window.DecorView.FindViewById(id);
        }

        /// <summary>
        /// The view becomes the content of the activity's window.
        /// </summary>
        public void SetContentView(View view)
        {
            ((ViewGroup)FindViewById(Android.Resource.Id.Content)).AddView(view);
        }

        /// <summary>
        /// What the back key does (StandInPhone.PressBack): closes the activity.
        /// </summary>
        public virtual void OnBackPressed()
        {
            Finish();
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
            Application.Dispatch(callbacks => callbacks.OnActivityCreated(this, savedInstanceState));
        }

        protected virtual void OnStart()
        {
            Application.Dispatch(callbacks => callbacks.OnActivityStarted(this));
        }

        protected virtual void OnResume()
        {
            Application.Dispatch(callbacks => callbacks.OnActivityResumed(this));
        }

        /// <summary>
        /// The activity, running already, is started again with this intent; Intent stays the one it was created with.
        /// </summary>
        protected virtual void OnNewIntent(Intent intent)
        {
        }

        /// <summary>
        /// Closes the activity: it is paused, stopped and destroyed, and the activity under it, if
        /// any, comes back (resumed).
        /// </summary>
        public void Finish()
        {
            StandInPhone.Finished(this);
        }

        internal void Launch(Intent intent)
        {
            Intent = intent;
            OnCreate(null);
            OnStart();
            OnResume();
        }

        internal void NewIntent(Intent intent)
        {
            OnNewIntent(intent);
            OnResume();
        }

        internal void Stop()
        {
            Application.Dispatch(callbacks => callbacks.OnActivityPaused(this));
            Application.Dispatch(callbacks => callbacks.OnActivityStopped(this));
        }

        internal void Close()
        {
            Stop();
            Application.Dispatch(callbacks => callbacks.OnActivityDestroyed(this));
        }

        internal void Resume()
        {
            OnResume();
        }
    }

    public abstract class Service : ContextWrapper
    {
        protected Service()
            : base(null)
        {
        }
    }

    public class Dialog : Java.Lang.Object
    {
        public event EventHandler CancelEvent;

        public bool IsShowing { get; private set; }

        public void Show()
        {
            IsShowing = true;
            StandInPhone.Showed(this);
        }

        public void Dismiss()
        {
            IsShowing = false;
        }

        /// <summary>
        /// What the back key does: raises CancelEvent and closes the dialog.
        /// </summary>
        public void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
    }

    /// <summary>
    /// A dialog with a title, a message, an optional view and up to three buttons; a click on a
    /// button (GetButton(which).PerformClick()) runs its handler and closes the dialog.
    /// </summary>
    public class AlertDialog : Dialog
    {
        private readonly Dictionary<int, Button> _buttons = new Dictionary<int, Button>();

        internal AlertDialog(Android.Content.Context context)
        {
            Context = context;
        }

        public Android.Content.Context Context { get; }

        public string Title { get; private set; }

        public string Message { get; private set; }

        public View View { get; private set; }

        public void SetButton3(string text, EventHandler<DialogClickEventArgs> handler)
        {
            SetButton((int)DialogButtonType.Neutral, text, handler);
        }

        public Button GetButton(int whichButton)
        {
            return _buttons.TryGetValue(whichButton, out var button) ? button : null;
        }

        private void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            var button = new Button(Context) { Text = text };
            button.Click += (sender, e) =>
            {
                handler?.Invoke(this, new DialogClickEventArgs(which));
                Dismiss();
            };
            _buttons[which] = button;
        }

        public class Builder : Java.Lang.Object
        {
            private readonly AlertDialog _dialog;

            public Builder(Android.Content.Context context)
            {
                _dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title)
            {
                _dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _dialog.Message = message;
                return this;
            }

            public Builder SetView(View view)
            {
                _dialog.View = view;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.SetButton((int)DialogButtonType.Positive, text, handler);
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.SetButton((int)DialogButtonType.Negative, text, handler);
                return this;
            }

            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.SetButton((int)DialogButtonType.Neutral, text, handler);
                return this;
            }

            public AlertDialog Create()
            {
                return _dialog;
            }
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        internal DatePickerDialog(Android.Content.Context context)
            : base(context)
        {
        }
    }

    public class TimePickerDialog : AlertDialog
    {
        internal TimePickerDialog(Android.Content.Context context)
            : base(context)
        {
        }
    }

    [Flags]
    public enum NotificationDefaults
    {
        All = -1
    }

    public enum NotificationImportance
    {
        Default = 3
    }

    public enum NotificationVisibility
    {
        Public = 1
    }

    [Flags]
    public enum PendingIntentFlags
    {
        Immutable = 0x04000000,
        UpdateCurrent = 0x08000000
    }

    /// <summary>
    /// A posted notification: its channel, title and text (Extras "android.title" and
    /// "android.text") and what a tap on it starts.
    /// </summary>
    public sealed class Notification : Java.Lang.Object
    {
        private Notification()
        {
        }

        public string ChannelId { get; private set; }

        public Bundle Extras { get; } = new Bundle();

        public PendingIntent ContentIntent { get; private set; }

        public class Builder : Java.Lang.Object
        {
            private readonly Notification _notification = new Notification();

            public Builder(Android.Content.Context context)
            {
            }

            public Builder(Android.Content.Context context, string channelId)
            {
                _notification.ChannelId = channelId;
            }

            public Builder SetDefaults(NotificationDefaults defaults)
            {
                return this;
            }

            public Builder SetContentTitle(string title)
            {
                _notification.Extras.PutString("android.title", title);
                return this;
            }

            public Builder SetContentText(string text)
            {
                _notification.Extras.PutString("android.text", text);
                return this;
            }

            public Builder SetSmallIcon(int icon)
            {
                return this;
            }

            public Builder SetColor(int argb)
            {
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                _notification.ContentIntent = intent;
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                return this;
            }

            public Notification Build()
            {
                return _notification;
            }
        }
    }

    public sealed class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
        }

        public int LightColor { get; set; }

        public NotificationVisibility LockscreenVisibility { get; set; }

        public bool CanShowBadge()
        {
            return true;
        }

        public void EnableLights(bool lights)
        {
        }
    }

    public sealed class NotificationManager : Java.Lang.Object
    {
        internal static readonly NotificationManager Phone = new NotificationManager();

        /// <summary>
        /// The stand-in phone shows every notification alike, whatever its channel.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel)
        {
        }

        public void Notify(int id, Notification notification)
        {
            StandInPhone.Notified(id, notification);
        }
    }

    /// <summary>
    /// An intent another party (here: a tap on a notification) may start later.
    /// </summary>
    public sealed class PendingIntent : Java.Lang.Object
    {
        private readonly Android.Content.Context _context;
        private readonly Intent _intent;

        private PendingIntent(Android.Content.Context context, Intent intent)
        {
            _context = context;
            _intent = intent;
        }

        public static PendingIntent GetActivity(Android.Content.Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(context, intent);
        }

        public void Send()
        {
            _context.StartActivity(_intent);
        }
    }

    /// <summary>
    /// The stand-in phone: the host launches activities through it and reads what the app showed
    /// (dialogs, notifications) or sent out to other apps (intents). Its files live under
    /// NORNEDEX_DATA_DIR, else "NorneDex" under the user's local application data.
    /// </summary>
    public static class StandInPhone
    {
        public const string PackageName = "net.nornedex.nornedex";

        private static readonly List<Intent> SentIntents = new List<Intent>();
        private static readonly List<(int Id, Notification Notification)> Posted = new List<(int, Notification)>();
        private static readonly List<Dialog> Shown = new List<Dialog>();
        private static readonly List<Activity> Activities = new List<Activity>();
        private static Assembly _app;

        /// <summary>
        /// The referrer the Play Store recorded when the app was installed.
        /// </summary>
        public static string InstallReferrer { get; set; } = "utm_source=google-play&utm_medium=organic";

        /// <summary>
        /// The activity on top: the one launched last that is not finished.
        /// </summary>
        public static Activity CurrentActivity { get; private set; }

        /// <summary>
        /// The other app shown over the app's activities (e.g. "browser"), or null while the app is in front.
        /// </summary>
        public static string OtherApp { get; private set; }

        /// <summary>
        /// Intents the app sent to other apps (dialer, browser, mail, chooser...), oldest first.
        /// </summary>
        public static IReadOnlyList<Intent> StartedIntents
        {
            get
            {
                lock (SentIntents)
                {
                    return SentIntents.ToArray();
                }
            }
        }

        /// <summary>
        /// The notifications in the shade, oldest first; one posted under an id already there
        /// replaces it.
        /// </summary>
        public static IReadOnlyList<Notification> Notifications
        {
            get
            {
                lock (Posted)
                {
                    return Posted.ConvertAll(p => p.Notification);
                }
            }
        }

        /// <summary>
        /// Dialogs the app showed, oldest first; IsShowing tells the open ones.
        /// </summary>
        public static IReadOnlyList<Dialog> Dialogs
        {
            get
            {
                lock (Shown)
                {
                    return Shown.ToArray();
                }
            }
        }

        /// <summary>
        /// Brings the app to the front with the activity, on the calling thread, which becomes the main thread (awaits
        /// in it come back to it): creates it and runs its OnCreate, OnStart and OnResume; or, where its launch mode
        /// (ActivityAttribute.LaunchMode) keeps one instance, closes what lies over the running one and runs its
        /// OnNewIntent and OnResume. The activity left under a new one is finished if it keeps no history. Before the
        /// app's first activity, the app's application class (marked [Application]), if it has one, is created and
        /// its OnCreate run.
        /// </summary>
        public static Activity Launch(Type activityType, Intent intent = null)
        {
            Activity activity = null;
            MainLooper.RunOnMainThread(() =>
            {
                if (_app == null)
                {
                    _app = activityType.Assembly;
                    var applicationType = _app.GetTypes().FirstOrDefault(type => typeof(Application).IsAssignableFrom(type) && type.IsDefined(typeof(ApplicationAttribute)));
                    if (applicationType != null)
                    {
                        var application = (Application)Activator.CreateInstance(applicationType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
                        application.OnCreate();
                    }
                }

                OtherApp = null;
                intent = intent ?? new Intent(Application.Context, activityType);
                var launchMode = activityType.GetCustomAttribute<ActivityAttribute>()?.LaunchMode;
                activity = Activities.LastOrDefault(x => x.GetType() == activityType);
                if (activity != null && (launchMode == Android.Content.PM.LaunchMode.SingleTask || launchMode == Android.Content.PM.LaunchMode.SingleInstance
                    || (launchMode == Android.Content.PM.LaunchMode.SingleTop && activity == CurrentActivity)))
                {
                    foreach (var over in Activities.Skip(Activities.IndexOf(activity) + 1).Reverse().ToList())
                    {
                        Activities.Remove(over);
                        over.Close();
                    }

                    CurrentActivity = activity;
                    activity.NewIntent(intent);
                    return;
                }

                var left = CurrentActivity;
                activity = (Activity)Activator.CreateInstance(activityType, nonPublic: true);
                CurrentActivity = activity;
                Activities.Add(activity);
                activity.Launch(intent);
                // The activity the user left is finished when it keeps no history (ActivityAttribute.NoHistory).
                if (left != null && left.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true && Activities.Remove(left))
                {
                    left.Close();
                }
            });
            return activity;
        }

        /// <summary>
        /// Another app (e.g. the browser) comes over the app: the activity on top is paused and stopped. Call it on
        /// the main thread.
        /// </summary>
        public static void ShowOtherApp(string name)
        {
            OtherApp = name ?? throw new ArgumentNullException(nameof(name));
            CurrentActivity?.Stop();
        }

        /// <summary>
        /// The user closes the other app shown over the app: the activity on top comes back (resumed). Call it on
        /// the main thread.
        /// </summary>
        public static void CloseOtherApp()
        {
            if (OtherApp != null)
            {
                OtherApp = null;
                CurrentActivity?.Resume();
            }
        }

        /// <summary>
        /// The user presses the back key: the other app in front, if any, takes it and closes (CloseOtherApp); else the
        /// activity on top gets OnBackPressed. Call it on the main thread.
        /// </summary>
        public static void PressBack()
        {
            if (OtherApp != null)
            {
                CloseOtherApp();
                return;
            }

            CurrentActivity?.OnBackPressed();
        }

        /// <summary>
        /// The activity is closed; if it was on top, the one under it comes back.
        /// </summary>
        internal static void Finished(Activity activity)
        {
            if (!Activities.Remove(activity))
            {
                return;
            }

            activity.Close();
            if (CurrentActivity == activity)
            {
                CurrentActivity = Activities.LastOrDefault();
                CurrentActivity?.Resume();
            }
        }

        /// <summary>
        /// An activity of this app that the intent names, or whose intent filter takes it, is launched on the main
        /// thread; any other intent goes out of the app and is recorded.
        /// </summary>
        internal static void StartActivity(Intent intent)
        {
            var activityType = intent.ComponentType ?? FindActivity(intent);
            if (activityType != null && typeof(Activity).IsAssignableFrom(activityType))
            {
                MainLooper.Post(() => Launch(activityType, intent));
                return;
            }

            lock (SentIntents)
            {
                SentIntents.Add(intent);
            }

            Console.WriteLine("[phone] startActivity " + intent);
        }

        /// <summary>
        /// The app's activity with an intent filter, in the app's manifest beside the program ("AndroidManifest.xml"),
        /// that takes the intent: its action, and its data's scheme, host, path prefix and type; or null.
        /// </summary>
        private static Type FindActivity(Intent intent)
        {
            string manifest = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");
            if (_app == null || !File.Exists(manifest) || !System.Uri.TryCreate(intent.Data?.ToString(), UriKind.Absolute, out var data))
            {
                return null;
            }

            XNamespace android = "http://schemas.android.com/apk/res/android";
            bool Takes(XElement filter, string element, string attribute, Func<string, bool> matches)
            {
                var values = filter.Elements(element).Select(x => (string)x.Attribute(android + attribute)).Where(x => x != null).ToList();
                return values.Count == 0 ? matches(null) : values.Any(matches);
            }

            string name = (string)XDocument.Load(manifest).Descendants("activity").FirstOrDefault(activity => activity.Elements("intent-filter").Any(filter =>
                Takes(filter, "action", "name", x => x == intent.Action)
                && Takes(filter, "data", "scheme", x => string.Equals(x, data.Scheme, StringComparison.OrdinalIgnoreCase))
                && Takes(filter, "data", "host", x => x == null || string.Equals(x, data.Host, StringComparison.OrdinalIgnoreCase))
                && Takes(filter, "data", "pathPrefix", x => x == null || data.AbsolutePath.StartsWith(x, StringComparison.Ordinal))
                && Takes(filter, "data", "mimeType", x => x == intent.Type)))?.Attribute(android + "name");
            return _app.GetTypes().FirstOrDefault(type => name != null && string.Equals(type.FullName, name, StringComparison.OrdinalIgnoreCase));
        }

        internal static void Notified(int id, Notification notification)
        {
            lock (Posted)
            {
                Posted.RemoveAll(p => p.Id == id);
                Posted.Add((id, notification));
            }

            Console.WriteLine("[phone] notification " + id + ": " + notification.Extras.GetString("android.title"));
        }

        internal static void Pinned(AndroidX.Core.Content.PM.ShortcutInfoCompat shortcut)
        {
            Console.WriteLine("[phone] shortcut pinned: " + shortcut.ShortLabel);
        }

        internal static void Showed(Dialog dialog)
        {
            lock (Shown)
            {
                Shown.Add(dialog);
            }
        }

        internal static Java.Lang.Object GetSystemService(Android.Content.Context context, string name)
        {
            switch (name)
            {
                case Android.Content.Context.LayoutInflaterService:
                    return new LayoutInflater(context);
                case Android.Content.Context.InputMethodService:
                    return InputMethodManager.Phone;
                case Android.Content.Context.RestrictionsService:
                    return RestrictionsManager.Phone;
                case Android.Content.Context.NotificationService:
                    return NotificationManager.Phone;
                default:
                    return null;
            }
        }

        /// <summary>
        /// A folder of the phone's storage, created if missing.
        /// </summary>
        internal static string Folder(string name)
        {
            return Directory.CreateDirectory(Path.Combine(StandIns.StandInDataFolder.Root, name)).FullName;
        }
    }
}
