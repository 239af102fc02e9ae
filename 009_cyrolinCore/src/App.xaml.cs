/*
 * Starts the Xamarin.Forms application and routes its deep links. The static constructor
 * initializes the IoC container, and by language rules it runs before the instance constructor.
 * The instance constructor then sets the installation id, the UI language and the region culture,
 * configures image loading and resources, and hands off to InitApp. InitApp shows an upgrade page
 * only while the database upgrade is still pending, then shows the root page and subscribes to
 * resource-cache and login messages. Resource cache changes are mirrored into platform app links,
 * and both app-link requests and Branch sessions are passed to the deep link manager.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using BranchXamarinSDK;

using FFImageLoading;
using FFImageLoading.Config;
using FFImageLoading.Forms;

using NorneDex.Native.Configuration.Ioc;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Shared.DTO;
using NorneDex.Shared.Util;
using NorneDex.Shared.Util.DeepLinks;

using Sharpnado.Shades;

using Xamarin.Forms;

namespace cyrolin.Core
{
    public partial class App : Application, IBranchBUOSessionInterface
    {
        /// <summary>
        /// Created once in the static constructor, shared by every App instance, and starts
        /// incomplete.
        /// </summary>
        public static TaskCompletionSource<bool> DeepLinkCompletionSource { get; }

        static App()
        {
            DeepLinkCompletionSource = new TaskCompletionSource<bool>();

            InitIocContainer();
        }

        /// <summary>
        /// Set after the first IoC.Init so later calls to InitIocContainer do nothing.
        /// </summary>
        private static bool _isIocContainerInitialized;

        /// <summary>
        /// Public as well as called from the static constructor. Any platform other than Android,
        /// including UWP, is passed to IoC.Init as iOS.
        /// </summary>
        public static void InitIocContainer()
        {
            if (!_isIocContainerInitialized)
            {
                IoC.Init(Device.RuntimePlatform == Device.Android ? NorneDex.Native.Configuration.Ioc.Platform.Android : NorneDex.Native.Configuration.Ioc.Platform.iOS);
                _isIocContainerInitialized = true;
            }
        }

        public App()
        {
            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Profile, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Profile, "App starting...");
            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Profile, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");

            // A missing id is generated once and stored in settings, so later launches reuse it.
            // It is filled in before it is logged further down.
            if (string.IsNullOrEmpty(ServiceLocatorCore.SettingsService.InstallationId))
                ServiceLocatorCore.SettingsService.InstallationId = Guid.NewGuid().ToString();

            // Only a saved language overrides the UI culture, and an empty setting keeps the
            // system default. A name CultureInfo does not recognize would throw here, because this
            // line sits outside the try below.
            if (!string.IsNullOrEmpty(ServiceLocatorCore.SettingsService.AppLanguage))
                CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(ServiceLocatorCore.SettingsService.AppLanguage);

            // Set before InitializeComponent so the brush flag is already active when the XAML
            // loads.
            Device.SetFlags(new[] { "Brush_Experimental" });

            // Any failure in the region handling is only sent to telemetry, and startup continues
            // with the current cultures.
            try
            {
                var nativeRegion = ServiceLocatorCore.SystemService.CurrentRegion;

                // Acts only when the system service reports a region that differs from .NET's
                // current region. For example, a native "DE" while the current region is "US"
                // searches for specific cultures ending in "-DE".
                if (!string.IsNullOrEmpty(nativeRegion) && !string.Equals(nativeRegion, RegionInfo.CurrentRegion.Name, StringComparison.OrdinalIgnoreCase))
                {
                    // Captured before any change so the telemetry event can report the culture in
                    // effect beforehand.
                    var initialCulture = CultureInfo.CurrentCulture;

                    var culturesForRegion = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                        .Where(c => c.Name.EndsWith("-" + nativeRegion, StringComparison.OrdinalIgnoreCase))
                        .OrderBy(c => c.Name.IndexOf('-'));

                    // A specific culture's name ends with its region code, so this matches
                    // cultures whose region equals the native region string; ordering by the
                    // dash position puts the shortest prefix first, and no match leaves the
                    // default culture unchanged.
                    var localeForRegion = culturesForRegion.FirstOrDefault();

                    // DefaultThreadCurrentCulture doesn't work on UWP
                    if (localeForRegion != null && Device.RuntimePlatform != Device.UWP)
                        CultureInfo.DefaultThreadCurrentCulture = localeForRegion;

                    // Sent whenever the regions differ, even when no culture matched; New is null
                    // in that case.
                    ServiceLocatorCore.TelemetryService.TrackEvent(new NorneDex.Native.Domain.Telemetry.Events.GlobalEvents.UserRegionOverride
                    {
                        Initial = initialCulture?.Name,
                        New = localeForRegion?.Name,
                        Native = nativeRegion,
                    });
                }
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.TrackError(ex);
            }

            // Logged after the region override, so these lines show the cultures that actually
            // took effect.
            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Info, $"Installation id: {ServiceLocatorCore.SettingsService.InstallationId}");
            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Info, $"App language: {ServiceLocatorCore.SettingsService.AppLanguage}");

            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Info, $"CurrentCulture:                {CultureInfo.CurrentCulture}");
            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Info, $"CurrentUICulture:              {CultureInfo.CurrentUICulture}");
            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Info, $"DefaultThreadCurrentCulture:   {CultureInfo.DefaultThreadCurrentCulture}");
            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Info, $"DefaultThreadCurrentUICulture: {CultureInfo.DefaultThreadCurrentUICulture}");

            Initializer.Initialize(false, false);

            // Image downloads go through an HttpClient built on the network service's message
            // handler.
            var imageServiceConfig = new Configuration
            {
                HttpClient = new HttpClient(ServiceLocatorCore.NetworkService.CreateMessageHandler(true)),
            };

            ImageService.Instance.Initialize(imageServiceConfig);

            CachedImage.FixedOnMeasureBehavior = false;

            InitializeComponent();
            // Must come after InitializeComponent so Resources already holds the XAML entries. The
            // template gets the resource dictionary and this App as parentValues.
            Resources["AppCardTemplate"] = new DataTemplate(new AppCardTemplate { parentValues = new object[] { Resources, this } }.LoadDataTemplate);

            // Margins are recomputed on every status bar metrics change, and once directly
            // afterward for the current metrics.
            ServiceLocatorCore.StatusBarService.MetricsChanged += (sender, args) => ChangeMargins();

            ChangeMargins();
            InitApp();
        }

        /// <summary>
        /// Called last from the constructor, it runs synchronously up to its first await. If the
        /// upgrade has already finished, the root page is set directly and the upgrade page is
        /// never shown.
        /// </summary>
        private async void InitApp()
        {
            var upgradeTask = ServiceLocatorCore.DatabaseUpgradeService.PerformUpgradeAsync();

            if (!upgradeTask.IsCompleted)
            {
                MainPage = new Pages.DatabaseUpgradePage();
                await upgradeTask;
            }

            // Subscribed before the root page is created, so any cache change raised after this
            // point reaches UpdateAppLinks.
            ServiceLocatorCore.MessagingManager.Subscribe<ResourceCacheChangedMessage>(this, m =>
            {
                UpdateAppLinks(m);
            });

            MainPage = new Pages.RootPage();

            // A login change runs Sync(true) on the main thread, while startup and OnResume call
            // Sync(false).
            ServiceLocatorCore.MessagingManager.Subscribe<LoginChangedMessage>(this, (m) =>
            {
                ServiceLocatorCore.MainThreadService.RunOnMainThread(() => ServiceLocatorCore.ProfileManager.Sync(true));
            });

            ServiceLocatorCore.ProfileManager.Sync(false);

            // Runs last, after the root page and subscriptions are in place.
            await ServiceLocatorCore.CacheService.ExcludeCacheFromBackupAsync();
        }

        protected override void OnResume()
        {
            base.OnResume();
            ServiceLocatorCore.ProfileManager.Sync(false);
        }

        /// <summary>
        /// Each changed entry of type Resource is registered as an app link, and each deleted id is
        /// deregistered. Every entry has its own try, so one failure is logged and the remaining
        /// entries are still processed. Nothing happens on platforms that report no app link
        /// support.
        /// </summary>
        private void UpdateAppLinks(ResourceCacheChangedMessage m)
        {
            if (m is null)
                throw new ArgumentNullException(nameof(m));

            if (!ServiceLocatorCore.SystemService.SupportsAppLinks)
                return;

            foreach (var e in m.ChangedEntries)
            {
                try
                {
                    if (e.Type != ResourceType.Resource)
                        continue;

                    var resource = e.Dto;

                    var appLinkThumbnail = new StreamImageSource
                    {
                        Stream = async ct => new MemoryStream(await ServiceLocatorCore.AppIconGenerationService.GenerateAppIconAsync(resource)),
                    };

                    // A null name or description becomes an empty string. The URI comes from
                    // AppDeepLink on the resource id, the same way deregistration builds it, so a
                    // deleted id maps to the link registered for it.
                    var appLink = new AppLinkEntry
                    {
                        Title = resource.Name ?? string.Empty,
                        Description = resource.Description ?? string.Empty,
                        Thumbnail = appLinkThumbnail,
                        AppLinkUri = new Uri(new AppDeepLink(resource.Id).BuildAppUrl()),
                        IsLinkActive = true,
                    };

                    AppLinks.RegisterLink(appLink);
                }
                catch (Exception ex)
                {
                    ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "AppLinks.RegisterLink", ex);
                }
            }

            foreach (var id in m.DeletedEntries)
            {
                try
                {
                    AppLinks.DeregisterLink(new Uri(new AppDeepLink(id).BuildAppUrl()));
                }
                catch (Exception ex)
                {
                    ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "AppLinks.DeregisterLink", ex);
                }
            }
        }

        /// <summary>
        /// Hands a link the platform received to the same deep link manager that
        /// InitSessionComplete uses for Branch actions.
        /// </summary>
        protected override void OnAppLinkRequestReceived(Uri uri)
        {
            ServiceLocatorCore.DeepLinkManager.ProcessDeepLinkAsync(uri);
        }

        /// <summary>
        /// Only Branch sessions whose custom metadata contain an "action" key are handled; other
        /// sessions are ignored. utm_medium is optional and is null in the event when absent. Any
        /// exception, including from missing metadata, is logged and not rethrown.
        /// </summary>
        public async void InitSessionComplete(BranchUniversalObject buo, BranchLinkProperties blp)
        {
            try
            {
                if (buo.metadata.GetCustomMetadata().TryGetValue("action", out var action))
                {
                    buo.metadata.GetCustomMetadata().TryGetValue("utm_medium", out var utmMedium);

                    ServiceLocatorCore.TelemetryService.TrackEvent(new NorneDex.Native.Domain.Telemetry.Events.GlobalEvents.BranchLinkTriggered
                    {
                        UtmMedium = utmMedium,
                    });

                    await ServiceLocatorCore.DeepLinkManager.ProcessDeepLinkAsync(action);
                }
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "InitSessionComplete", ex);
            }
        }

        public void SessionRequestError(BranchError error)
        {
        }
    }
}
