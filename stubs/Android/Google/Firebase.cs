// Stands in for Firebase (Messaging, Analytics), Google Play services (Android.Gms.Common,
// Android.Gms.Tasks, Android.Gms.Extensions) and the Play Install Referrer library. The stand-in
// phone has Play services; Firebase gives it a token, analytics events go nowhere, push messages
// come from the host (StandInFirebase.Deliver), and the install referrer is StandInPhone's.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Firebase.Messaging
{
    /// <summary>
    /// Receives push messages and token changes.
    /// </summary>
    public abstract class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }

        public virtual void OnNewToken(string token)
        {
        }
    }

    public sealed class RemoteMessage : Java.Lang.Object
    {
        private RemoteMessage(IDictionary<string, string> data)
        {
            Data = data;
        }

        public IDictionary<string, string> Data { get; }

        public sealed class Builder : Java.Lang.Object
        {
            private readonly Dictionary<string, string> _data = new Dictionary<string, string>();

            public Builder(string to)
            {
            }

            public Builder AddData(string key, string value)
            {
                _data[key] = value;
                return this;
            }

            public RemoteMessage Build()
            {
                return new RemoteMessage(new Dictionary<string, string>(_data));
            }
        }
    }

    public sealed class FirebaseMessaging : Java.Lang.Object
    {
        private readonly string _token = "stand-in-" + Guid.NewGuid().ToString("N");

        private FirebaseMessaging()
        {
        }

        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        /// <summary>
        /// The phone's registration token, one per run.
        /// </summary>
        public Android.Gms.Tasks.Task GetToken()
        {
            return new Android.Gms.Tasks.Task(System.Threading.Tasks.Task.FromResult<Java.Lang.Object>(new Java.Lang.String(_token)));
        }
    }
}

namespace Firebase.Analytics
{
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        private static readonly FirebaseAnalytics Phone = new FirebaseAnalytics();

        private FirebaseAnalytics()
        {
        }

        public static FirebaseAnalytics GetInstance(Context context)
        {
            return Phone;
        }

        /// <summary>
        /// There is no analytics server: the event goes nowhere.
        /// </summary>
        public void LogEvent(string name, Bundle parameters)
        {
        }
    }
}

namespace Firebase
{
    /// <summary>
    /// The host's side of Firebase: it sends push messages to the app.
    /// </summary>
    public static class StandInFirebase
    {
        private const string MessagingEvent = "com.google.firebase.MESSAGING_EVENT";

        /// <summary>
        /// Hands the message to the app's messaging service (the service with an intent filter for
        /// "com.google.firebase.MESSAGING_EVENT"), on the calling thread, as Firebase does off the
        /// main thread.
        /// </summary>
        public static void Deliver(Firebase.Messaging.RemoteMessage message)
        {
            var serviceType = AppDomain.CurrentDomain.GetAssemblies()
                .Where(assembly => !assembly.IsDynamic)
                .SelectMany(LoadableTypes)
                .FirstOrDefault(type => !type.IsAbstract && typeof(Firebase.Messaging.FirebaseMessagingService).IsAssignableFrom(type)
                    && type.GetCustomAttributes<IntentFilterAttribute>().Any(filter => filter.Actions.Contains(MessagingEvent)))
                ?? throw new InvalidOperationException("The app has no service for " + MessagingEvent + ".");
            var service = (Firebase.Messaging.FirebaseMessagingService)Activator.CreateInstance(serviceType, nonPublic: true);
            service.OnMessageReceived(message);
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(type => type != null);
            }
        }
    }
}

namespace Android.Gms.Common
{
    public sealed class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
    }

    public sealed class GoogleApiAvailability : Java.Lang.Object
    {
        private GoogleApiAvailability()
        {
        }

        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public int IsGooglePlayServicesAvailable(Context context)
        {
            return ConnectionResult.Success;
        }
    }
}

namespace Android.Gms.Tasks
{
    /// <summary>
    /// The result of a Play services call, to come.
    /// </summary>
    public class Task : Java.Lang.Object
    {
        internal Task(System.Threading.Tasks.Task<Java.Lang.Object> result)
        {
            Result = result;
        }

        internal System.Threading.Tasks.Task<Java.Lang.Object> Result { get; }
    }
}

namespace Android.Gms.Extensions
{
    public static class TasksExtensions
    {
        public static TaskAwaiter<Java.Lang.Object> GetAwaiter(this Android.Gms.Tasks.Task task)
        {
            return task.Result.GetAwaiter();
        }
    }
}

namespace Com.Android.Installreferrer.Api
{
    public interface IInstallReferrerStateListener : IJavaObject
    {
        void OnInstallReferrerServiceDisconnected();

        void OnInstallReferrerSetupFinished(int responseCode);
    }

    /// <summary>
    /// A connection to the Play Store's record of how the app was installed.
    /// </summary>
    public class InstallReferrerClient : Java.Lang.Object
    {
        private bool _connected;

        private InstallReferrerClient()
        {
        }

        /// <summary>
        /// The referrer, readable while connected.
        /// </summary>
        public ReferrerDetails InstallReferrer => _connected
            ? new ReferrerDetails(StandInPhone.InstallReferrer)
            : throw new InvalidOperationException("Service not connected. Please start a connection before using the service.");

        public static Builder NewBuilder(Context context)
        {
            return new Builder();
        }

        /// <summary>
        /// Connects, then tells the listener on the main thread.
        /// </summary>
        public void StartConnection(IInstallReferrerStateListener listener)
        {
            _connected = true;
            MainLooper.Post(() => listener.OnInstallReferrerSetupFinished(InstallReferrerResponse.Ok));
        }

        public void EndConnection()
        {
            _connected = false;
        }

        public static class InstallReferrerResponse
        {
            public const int Ok = 0;
            public const int ServiceUnavailable = 1;
            public const int FeatureNotSupported = 2;
        }

        public sealed class Builder : Java.Lang.Object
        {
            internal Builder()
            {
            }

            public InstallReferrerClient Build()
            {
                return new InstallReferrerClient();
            }
        }
    }

    public sealed class ReferrerDetails : Java.Lang.Object
    {
        internal ReferrerDetails(string installReferrer)
        {
            InstallReferrer = installReferrer;
        }

        public string InstallReferrer { get; }
    }
}
