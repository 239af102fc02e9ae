using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorneDex.Tests.Host
{
    /// <summary>
    /// Plays the phone for the tests: a device data folder of its own, SQLCipher, and the API and identity servers'
    /// stand-in on a free loopback port; then it starts the app as the host example does, pointed at that server, and
    /// runs the Android stand-in's main thread.
    /// </summary>
    public sealed class AppHost
    {
        public const string SeedUserEmail = "demo@example.com";
        public const string SeedUserPassword = "Demo-Passw0rd";
        public const string BudgetAppId = "b0fa2b5d-0c9b-401b-adf4-3bd46fd24277";
        public const string HouseholdHubId = "1cc2e57a-5310-4624-b5bc-c1532285b93f";
        public const string ContactsAppId = "31e2aaed-b4b8-456a-813a-64cde9ed1933";
        public const string SalesAppId = "8240b1e6-8fc3-4797-a89e-d4fa05d2c73b";

        private static readonly Lazy<AppHost> Instance = new Lazy<AppHost>(() => new AppHost());
        private readonly Process _server;
        private readonly Thread _mainThread;

        private AppHost()
        {
            var dataFolder = Path.Combine(Path.GetTempPath(), "nornedex-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("NORNEDEX_DATA_DIR", dataFolder);
            SQLCipher.SQLCipherLibrary.Init();

            ServerUrl = StartServer(TokenLifetimeSeconds, out _server);
            // The phone leads the sign-in and file hosts of an app's spreadsheet source to the server stand-in, as the
            // README's start does.
            Environment.SetEnvironmentVariable("NORNEDEX_HOSTS", "accounts.google.com,login.live.com,login.microsoftonline.com,api.onedrive.com,graph.microsoft.com,"
                + "www.dropbox.com,api.dropbox.com,login.salesforce.com,api.service.example=" + ServerUrl);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => _server.Kill(true);
            AppDomain.CurrentDomain.UnhandledException += (s, e) => _server.Kill(true);

            var ready = new ManualResetEventSlim();
            _mainThread = new Thread(() =>
            {
                NorneDex.Host.Program.Start(ServerUrl);
                ready.Set();
                Forms.RunMainLoop();
            }) { IsBackground = true, Name = "main" };
            _mainThread.Start();
            ready.Wait();

            // The root page's start-up ends after waiting up to five seconds for a link to open: with one app installed
            // by then it would open that app on top of a test's page. On this fresh phone it ends on the welcome page.
            RunAsync(() => WaitUntilAsync(() => CurrentPage is Native.Application.ViewModels.Pages.WelcomePageViewModel)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Seconds an access token of the server stand-in lives; short, so a test can see one expire.
        /// </summary>
        public const int TokenLifetimeSeconds = 5;

        public static AppHost Current => Instance.Value;

        public string ServerUrl { get; }

        /// <summary>
        /// Runs the work on the app's main thread, as a tap would, and waits for it.
        /// </summary>
        public Task RunAsync(Func<Task> work) => RunAsync(async () =>
        {
            await work();
            return true;
        });

        public Task<T> RunAsync<T>(Func<Task<T>> work)
        {
            var result = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    result.SetResult(await work());
                }
                catch (Exception ex)
                {
                    result.SetException(ex);
                }
            });
            return result.Task.WaitAsync(TimeSpan.FromSeconds(60));
        }

        /// <summary>
        /// Signs the seeded user in, as the login page does.
        /// </summary>
        public static Task<Native.Domain.Accounts.Account> SignInAsync() =>
            ServiceLocatorCore.AccountService.SignInAsync(new Native.Domain.Accounts.SignIn.SignInRequest(
                new Native.Domain.Accounts.Email(SeedUserEmail), new Native.Domain.Accounts.Password(SeedUserPassword)));

        /// <summary>
        /// The page the app's screen shows: the current page of the root page's navigation.
        /// </summary>
        public static Native.Application.ViewModels.Pages.PageViewModel CurrentPage => NorneDex.Host.Program.CurrentPage;

        /// <summary>
        /// Opens an app as a tap on its card does, and waits for its first page to show its content.
        /// </summary>
        public static async Task<cyrolin.Core.Legacy.FormMainPageViewModel> OpenAppAsync(string appId)
        {
            await OpenPastUnsavedValuesAsync(() => ServiceLocatorCore.InstallationService.OpenAppAsync(appId),
                () => (CurrentPage as cyrolin.Core.Legacy.FormMainPageViewModel)?.Context.App.Id == appId);
            return await WaitForAppAsync(appId);
        }

        /// <summary>
        /// Opens a page until the condition holds. Leaving an app whose values an earlier test changed asks first, once,
        /// whether to keep them: the answer is No.
        /// </summary>
        public static async Task OpenPastUnsavedValuesAsync(Func<Task> open, Func<bool> opened)
        {
            var shown = DialogCount;
            await open();
            await WaitUntilAsync(() => opened() || DialogCount > shown);
            if (DialogCount > shown)
            {
                await AnswerDialogAsync(shown, Android.Content.DialogButtonType.Negative);
            }

            await WaitUntilAsync(opened);
        }

        /// <summary>
        /// Waits for the app's screen to show the app's first page with its content.
        /// </summary>
        public static async Task<cyrolin.Core.Legacy.FormMainPageViewModel> WaitForAppAsync(string appId)
        {
            cyrolin.Core.Legacy.FormMainPageViewModel app = null;
            await WaitUntilAsync(() => (app = CurrentPage as cyrolin.Core.Legacy.FormMainPageViewModel) != null
                && app.Context.App.Id == appId && app.Children[0].ExcelContent != null && app.Children[0].ExcelContent.GetElements<object>().Length > 0);
            return app;
        }

        /// <summary>
        /// The views of the given type below the view, or below the app's screen, breadth first.
        /// </summary>
        public static IEnumerable<T> Views<T>(Element below = null)
        {
            var root = below ?? Xamarin.Forms.Application.Current.MainPage;
            var queue = new Queue<Element>(((IElementController)root).LogicalChildren);
            while (queue.Count > 0)
            {
                var element = queue.Dequeue();
                if (element is T found)
                {
                    yield return found;
                }
                foreach (var child in ((IElementController)element).LogicalChildren)
                {
                    queue.Enqueue(child);
                }
            }
        }

        /// <summary>
        /// Lets the main thread run until the condition holds; call it on the main thread.
        /// </summary>
        public static async Task WaitUntilAsync(Func<bool> condition)
        {
            var waited = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(waited.Elapsed < TimeSpan.FromSeconds(20), "Waited too long.");
                await Task.Delay(20);
            }
        }

        /// <summary>
        /// How many dialogs the app has shown so far.
        /// </summary>
        public static int DialogCount => Android.App.StandInPhone.Dialogs.Count;

        /// <summary>
        /// Waits for a dialog shown after the first <paramref name="shownBefore"/> ones and taps one of its buttons, or
        /// without one dismisses it, as the user would; gives the dialog.
        /// </summary>
        public static async Task<Android.App.AlertDialog> AnswerDialogAsync(int shownBefore, Android.Content.DialogButtonType? button)
        {
            Android.App.AlertDialog dialog = null;
            await WaitUntilAsync(() => (dialog = System.Linq.Enumerable.Skip(Android.App.StandInPhone.Dialogs, shownBefore)
                .OfType<Android.App.AlertDialog>().FirstOrDefault(x => x.IsShowing)) != null);
            if (button == null)
            {
                dialog.Cancel();
            }
            else
            {
                dialog.GetButton((int)button).PerformClick();
            }

            return dialog;
        }

        /// <summary>
        /// Goes back to the root page, past the question whether to keep an app's values, as OpenPastUnsavedValuesAsync
        /// answers it.
        /// </summary>
        public static Task PopToRootAsync() => OpenPastUnsavedValuesAsync(() =>
        {
            Native.Application.ServiceLocator.NavigationService.ContentPopToRoot();
            return Task.CompletedTask;
        }, () => !(CurrentPage is cyrolin.Core.Legacy.FormMainPageViewModel));

        /// <summary>
        /// A loopback port that nothing listens on.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The repository's folder, which holds NorneDex.sln.
        /// </summary>
        public static string RepositoryRoot
        {
            get
            {
                var root = AppContext.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "NorneDex.sln")))
                {
                    root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
                }

                return root;
            }
        }

        private static string StartServer(int tokenLifetimeSeconds, out Process process)
        {
            var root = RepositoryRoot;
            var url = "http://127.0.0.1:" + FreePort();

            var serverDll = Path.Combine(root, "stubs", "Server", "bin", new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).Parent.Name, "net10.0", "Server.dll");
            process = Process.Start(new ProcessStartInfo("dotnet")
            {
                ArgumentList = { serverDll, "--urls", url, "--seed", Path.Combine(root, "stubs", "Server", "seed"), "--token-lifetime", tokenLifetimeSeconds.ToString() },
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            using var client = new HttpClient();
            var started = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    if (client.GetAsync(url + "/.well-known/openid-configuration").Result.IsSuccessStatusCode)
                    {
                        return url;
                    }
                }
                catch (AggregateException) when (started.Elapsed < TimeSpan.FromSeconds(30) && !process.HasExited)
                {
                    Thread.Sleep(200);
                }
            }
        }
    }
}
