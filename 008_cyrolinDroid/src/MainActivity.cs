using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using BranchXamarinSDK;
using Com.Android.Installreferrer.Api;
using cyrolin.Core;
using cyrolin.Droid.Helpers.FilePathFinders;
using cyrolin.Droid.Models;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Infrastructure.FileSystem;
using PCLStorage;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace cyrolin.Droid
{
    /// <summary>
    /// Hosts the Forms app and hands it what the activity was started with: the action of a tapped
    /// notification or home-screen shortcut, or a link or file it was asked to open. It runs once: a
    /// later tap, link or sign-in callback comes to the running app (OnNewIntent).
    /// </summary>
    [Activity(LaunchMode = LaunchMode.SingleTask)]
    public class MainActivity : FormsAppCompatActivity
    {
        private App _app;

        /// <summary>
        /// The activity created last; the platform services show their dialogs and start other
        /// apps from it.
        /// </summary>
        public static MainActivity Instance { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Set first: the app's services read it while the app is created.
            Instance = this;
            base.OnCreate(savedInstanceState);

            Forms.Init(this, savedInstanceState);
            App.InitIocContainer();

            // The install referrer is read at the app's first start only, which the start view
            // records once the app is created.
            if (!ServiceLocatorCore.SettingsService.WelcomePresented)
            {
                var referrerClient = InstallReferrerClient.NewBuilder(this).Build();
                referrerClient.StartConnection(new InstallReferrerStateListener(referrerClient, ServiceLocatorCore.UtmParametersService, ServiceLocatorCore.TelemetryService));
            }

            _app = new App();
            Branch.Init(_app);
            LoadApplication(_app);

            ServiceLocatorCore.PushNotificationService.RegisterPushNotifications();
            ProcessIntent(_app, Intent);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            Intent = intent;
            ProcessIntent(_app, intent);
        }

        /// <summary>
        /// A browser sign-in still waiting when the app comes back got no callback: the user closed the
        /// browser, so the sign-in ends as cancelled.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            ServiceLocatorCore.DeepLinkManager.OAuthTcs?.TrySetCanceled();
            ServiceLocatorCore.DeepLinkManager.OAuthTcs = null;
        }

        private async void ProcessIntent(App app, Intent intent)
        {
            try
            {
                var action = intent?.GetStringExtra("nornedex.intent.extra.TOAST_ACTION");
                if (action != null)
                {
                    ServiceLocatorCore.PushNotificationService.ProcessAction(action);
                }
                else if (intent?.Data != null)
                {
                    // A file or content URI is a file to install; any other URI is a link.
                    var pathFinder = new PathFinder(intent.Data);
                    if (pathFinder.CanHandleScheme)
                    {
                        using (pathFinder)
                        {
                            var path = await pathFinder.GetPathToFileAsync();
                            await ServiceLocatorCore.DeepLinkManager.ProcessFileActivationAsync(new FileAdapter(new FileSystemFile(path)));
                        }
                    }
                    else
                    {
                        app.SendOnAppLinkRequestReceived(new Uri(intent.Data.ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, nameof(ProcessIntent), ex);
            }
        }
    }
}
