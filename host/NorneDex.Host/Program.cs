using System;
using System.Threading;
using NorneDex.Native.Domain;
using Xamarin.Forms;

namespace NorneDex.Host
{
    /// <summary>
    /// The host example: plays the phone the app runs on. It points the app's ApiUrl and LoginUrl settings at the
    /// server given on the command line, launches the app from its launcher activity on the Android stand-in and runs
    /// its main thread. Its screen is the console: it prints the title of each page the app shows. Its one input is
    /// the end of the console's input (Enter or Ctrl+D), which closes the app.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1 || !Uri.TryCreate(args[0], UriKind.Absolute, out _))
            {
                Console.Error.WriteLine("usage: NorneDex.Host SERVER_URL   (e.g. http://127.0.0.1:5000, the server stand-in)");
                return 2;
            }

            SQLCipher.SQLCipherLibrary.Init();
            new Thread(() =>
            {
                Console.ReadLine();
                Environment.Exit(0);
            }) { IsBackground = true }.Start();

            Start(args[0]);

            string shown = null;
            Device.StartTimer(TimeSpan.FromMilliseconds(200), () =>
            {
                var page = CurrentPage;
                var title = page == null ? null : page.GetType().Name + ": " + page.Title;
                if (title != null && title != shown)
                {
                    shown = title;
                    Console.WriteLine("[screen] " + title);
                }

                return true;
            });
            Forms.RunMainLoop();
            return 0;
        }

        /// <summary>
        /// The page the app's screen shows: the current page of the root page's navigation.
        /// </summary>
        public static Native.Application.ViewModels.Pages.PageViewModel CurrentPage =>
            (Xamarin.Forms.Application.Current?.MainPage as cyrolin.Core.Pages.RootPage)?
                .FindByName<cyrolin.Core.Layouts.NavigationContainer>("navigationContainer")?.CurrentPage;

        /// <summary>
        /// Points the app's ApiUrl and LoginUrl settings at the server and launches the app from its launcher
        /// activity; the calling thread becomes the app's main thread.
        /// </summary>
        public static void Start(string serverUrl)
        {
            Forms.Init(Android.App.Application.Context, null);
            cyrolin.Core.App.InitIocContainer();
            ServiceLocatorCore.SettingsService.ApiUrl = serverUrl;
            ServiceLocatorCore.SettingsService.LoginUrl = serverUrl;
            Android.App.StandInPhone.Launch(typeof(cyrolin.Droid.SplashActivity));
        }
    }
}
