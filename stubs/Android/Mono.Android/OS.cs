// Stands in for Mono.Android's Android.OS: Bundle, Build, Environment, the parcel types bindings
// name, AsyncTask as a base of bound tasks, and the main thread's looper. The looper is a queue of
// work and delayed work that the host runs on its main thread (Xamarin.Forms.Forms.RunMainLoop).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Android.Runtime;

namespace Android.OS
{
    /// <summary>
    /// A map of values by key.
    /// </summary>
    public sealed class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public void PutString(string key, string value)
        {
            _values[key] = value;
        }

        public string GetString(string key)
        {
            return _values.TryGetValue(key, out var value) ? value as string : null;
        }

        /// <summary>
        /// The int under the key, or 0 when there is none.
        /// </summary>
        public int GetInt(string key)
        {
            return _values.TryGetValue(key, out var value) && value is int number ? number : 0;
        }

        public bool ContainsKey(string key)
        {
            return _values.ContainsKey(key);
        }

        internal void Put(string key, object value)
        {
            _values[key] = value;
        }

        internal object Get(string key)
        {
            return _values.TryGetValue(key, out var value) ? value : null;
        }
    }

    public enum BuildVersionCodes
    {
        O = 26,
        P = 28,
        R = 30,
        Tiramisu = 33
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// The stand-in phone runs Android 13.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
        }
    }

    public static class Environment
    {
        /// <summary>
        /// The shared storage folder: "storage" under the phone's data folder.
        /// </summary>
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Android.App.StandInPhone.Folder("storage"));
    }

    /// <summary>
    /// An object Android can write to a parcel; nothing is written to parcels on this host.
    /// </summary>
    public interface IParcelable : IJavaObject
    {
    }

    public interface IParcelableCreator : IJavaObject
    {
    }

    public sealed class Parcel : Java.Lang.Object
    {
    }

    [Flags]
    public enum ParcelableWriteFlags
    {
        None = 0
    }

    public class Handler : Java.Lang.Object
    {
    }

    /// <summary>
    /// android.os.AsyncTask, the base of the Branch SDK's background tasks: its work step only.
    /// </summary>
    public abstract class AsyncTask : Java.Lang.Object
    {
        protected AsyncTask(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params);
    }

    /// <summary>
    /// A window token.
    /// </summary>
    public interface IBinder : IJavaObject
    {
    }

    /// <summary>
    /// The main thread's message queue: work posted from any thread, and delayed work, both run by
    /// the thread that pumps it, which is the main thread.
    /// </summary>
    internal static class MainLooper
    {
        private static readonly object Gate = new object();
        private static readonly Queue<Action> Work = new Queue<Action>();
        private static readonly List<(long Due, long Order, Action Action)> Delayed = new List<(long, long, Action)>();
        private static readonly Stopwatch Clock = Stopwatch.StartNew();
        private static readonly SynchronizationContext Context = new LooperSynchronizationContext();
        private static long _order;
        private static bool _quit;

        internal static Thread Thread { get; private set; }

        internal static bool IsMainThread => Thread.CurrentThread == Thread;

        /// <summary>
        /// Makes the calling thread the main thread.
        /// </summary>
        internal static void Bind()
        {
            Thread = Thread.CurrentThread;
        }

        internal static void Post(Action action)
        {
            lock (Gate)
            {
                Work.Enqueue(action ?? throw new ArgumentNullException(nameof(action)));
                Monitor.PulseAll(Gate);
            }
        }

        internal static void PostDelayed(Action action, TimeSpan delay)
        {
            lock (Gate)
            {
                Delayed.Add((Clock.ElapsedMilliseconds + (long)Math.Max(0, delay.TotalMilliseconds), _order++, action ?? throw new ArgumentNullException(nameof(action))));
                Delayed.Sort((a, b) => a.Due != b.Due ? a.Due.CompareTo(b.Due) : a.Order.CompareTo(b.Order));
                Monitor.PulseAll(Gate);
            }
        }

        internal static void Quit()
        {
            lock (Gate)
            {
                _quit = true;
                Monitor.PulseAll(Gate);
            }
        }

        /// <summary>
        /// Runs the action on the calling thread, which becomes the main thread, as the main
        /// thread's work: with its synchronization context, so that awaits in it come back to the
        /// main thread.
        /// </summary>
        internal static void RunOnMainThread(Action action)
        {
            Bind();
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(Context);
            try
            {
                action();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        /// <summary>
        /// Runs on the calling thread, which becomes the main thread, every piece of work that is
        /// ready, including work that the run itself posts, until none is left. An exception thrown
        /// by the work ends the run and reaches the caller, as a crash on the main thread would.
        /// </summary>
        internal static int RunReady()
        {
            int count = 0;
            RunOnMainThread(() =>
            {
                Action next;
                while ((next = TakeReady()) != null)
                {
                    next();
                    count++;
                }
            });
            return count;
        }

        /// <summary>
        /// Runs work as it becomes ready until the condition holds (true), Quit is called (true), or
        /// the timeout passes (false). A null condition waits for Quit alone.
        /// </summary>
        internal static bool Run(Func<bool> until, TimeSpan timeout)
        {
            long deadline = timeout == Timeout.InfiniteTimeSpan ? long.MaxValue : Clock.ElapsedMilliseconds + (long)timeout.TotalMilliseconds;
            while (true)
            {
                RunReady();
                if (until != null && until())
                {
                    return true;
                }

                lock (Gate)
                {
                    if (_quit)
                    {
                        _quit = false;
                        return true;
                    }

                    if (Work.Count > 0)
                    {
                        continue;
                    }

                    long now = Clock.ElapsedMilliseconds;
                    if (now >= deadline)
                    {
                        return false;
                    }

                    long wake = Math.Min(deadline, Delayed.Count > 0 ? Delayed[0].Due : long.MaxValue);
                    if (wake > now)
                    {
                        Monitor.Wait(Gate, (int)Math.Min(int.MaxValue, wake - now));
                    }
                }
            }
        }

        private static Action TakeReady()
        {
            lock (Gate)
            {
                if (Work.Count > 0)
                {
                    return Work.Dequeue();
                }

                if (Delayed.Count > 0 && Delayed[0].Due <= Clock.ElapsedMilliseconds)
                {
                    var first = Delayed[0];
                    Delayed.RemoveAt(0);
                    return first.Action;
                }

                return null;
            }
        }

        /// <summary>
        /// Lets await continuations that start on the main thread come back to it.
        /// </summary>
        private sealed class LooperSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                MainLooper.Post(() => d(state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsMainThread)
                {
                    d(state);
                    return;
                }

                using (var done = new ManualResetEventSlim())
                {
                    MainLooper.Post(() =>
                    {
                        try
                        {
                            d(state);
                        }
                        finally
                        {
                            done.Set();
                        }
                    });
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
