// Stands in for Xamarin.Forms.Platform.Android's platform services, system resources, device
// information and ticker:
// what Xamarin.Forms asks of its platform, answered by the stand-in phone (its main-thread looper,
// its screen, its files).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Util;
using Xamarin.Forms.Internals;
using FileAccess = System.IO.FileAccess;

namespace Xamarin.Forms.Platform.Android
{
    internal sealed class AndroidPlatformServices : IPlatformServices
    {
        private static readonly HttpClient Http = new HttpClient();

        public bool IsInvokeRequired => !MainLooper.IsMainThread;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Always Light here, whereas Android reports the theme from the device's night mode
        /// setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action)
        {
            MainLooper.Post(action);
        }

        /// <summary>
        /// Runs the callback on the main thread every interval for as long as it returns true.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback) => Repeat(interval, callback);

        internal static void Repeat(TimeSpan interval, Func<bool> callback)
        {
            void Tick()
            {
                if (callback())
                {
                    MainLooper.PostDelayed(Tick, interval);
                }
            }

            MainLooper.PostDelayed(Tick, interval);
        }

        public Ticker CreateTicker()
        {
            return new LooperTicker();
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public string GetHash(string input)
        {
            return GetMD5Hash(input);
        }

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// Text sizes in device-independent units.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro:
                    return 10;
                case NamedSize.Small:
                case NamedSize.Caption:
                    return 12;
                case NamedSize.Medium:
                case NamedSize.Subtitle:
                    return 16;
                case NamedSize.Large:
                    return 20;
                case NamedSize.Title:
                    return 22;
                case NamedSize.Header:
                    return 24;
                default:
                    return 14;
            }
        }

        public Color GetNamedColor(string name)
        {
            return Color.Default;
        }

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await Http.GetAsync(uri, cancellationToken).ConfigureAwait(false);
            return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync().ConfigureAwait(false) : null;
        }

        public IIsolatedStorageFile GetUserStoreForApplication()
        {
            return new AppFiles(StandInPhone.Folder("files"));
        }

        public void OpenUriAction(Uri uri)
        {
            global::Android.App.Application.Context.StartActivity(new global::Android.Content.Intent(global::Android.Content.Intent.ActionView, global::Android.Net.Uri.Parse(uri.OriginalString)));
        }

        /// <summary>
        /// Ends Forms.RunMainLoop().
        /// </summary>
        public void QuitApplication()
        {
            MainLooper.Quit();
        }

        /// <summary>
        /// Nothing is measured on this host: every view asks for no space.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            return new SizeRequest(Size.Zero);
        }

        /// <summary>
        /// The app's files folder as Xamarin.Forms' isolated storage.
        /// </summary>
        private sealed class AppFiles : IIsolatedStorageFile
        {
            private readonly string _root;

            internal AppFiles(string root)
            {
                _root = root;
            }

            public Task CreateDirectoryAsync(string path)
            {
                Directory.CreateDirectory(Full(path));
                return Task.CompletedTask;
            }

            public Task<bool> GetDirectoryExistsAsync(string path)
            {
                return Task.FromResult(Directory.Exists(Full(path)));
            }

            public Task<bool> GetFileExistsAsync(string path)
            {
                return Task.FromResult(File.Exists(Full(path)));
            }

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path)
            {
                return Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
            }

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access)
            {
                return Task.FromResult<Stream>(new FileStream(Full(path), mode, access));
            }

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
            {
                return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
            }

            private string Full(string path)
            {
                return Path.Combine(_root, path);
            }
        }
    }

    /// <summary>
    /// The platform's own resources under the app's: none here, so device styles are not set.
    /// </summary>
    internal sealed class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary();
        }
    }

    /// <summary>
    /// The stand-in phone's screen, upright.
    /// </summary>
    internal sealed class AndroidDeviceInfo : DeviceInfo
    {
        private readonly DisplayMetrics _metrics;

        internal AndroidDeviceInfo(DisplayMetrics metrics)
        {
            _metrics = metrics;
            // Set once and never changed, whereas on Android it follows the device as it rotates.
            CurrentOrientation = DeviceOrientation.Portrait;
        }

        public override Size PixelScreenSize => new Size(_metrics.WidthPixels, _metrics.HeightPixels);

        public override Size ScaledScreenSize => new Size(_metrics.WidthPixels / _metrics.Density, _metrics.HeightPixels / _metrics.Density);

        public override double ScalingFactor => _metrics.Density;
    }

    /// <summary>
    /// Animation frames: while animations run, a signal every 16 ms on the main thread.
    /// </summary>
    internal sealed class LooperTicker : Ticker
    {
        /// <summary>
        /// Each frame is posted 16 ms after the previous tick ends rather than timed to the
        /// display's refresh as on Android, so frames drift by however long each tick takes.
        /// </summary>
        private static readonly TimeSpan Frame = TimeSpan.FromMilliseconds(16);
        private int _generation;

        protected override void EnableTimer()
        {
            int generation = ++_generation;

            AndroidPlatformServices.Repeat(Frame, () =>
            {
                if (generation != _generation)
                {
                    return false;
                }

                SendSignals();
                return true;
            });
        }

        protected override void DisableTimer()
        {
            _generation++;
        }
    }
}
