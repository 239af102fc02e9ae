/*
 * Exposes the app's domain, platform and UI services through one static class, so any code can
 * reach them without having them passed in. Every property is expression-bodied, so each read
 * calls IoC.Resolve for its interface anew. Nothing is stored here, and whether repeated reads
 * return one shared instance depends only on how the type was registered with IoC. A property can
 * therefore be used only after its interface has been registered. The order of the properties
 * carries no meaning.
 */
using NorneDex.Native.Configuration.Ioc;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.Cache;
using NorneDex.Native.Domain.Calculation;
using NorneDex.Native.Domain.DataProviders;
using NorneDex.Native.Domain.DataStore;
using NorneDex.Native.Domain.Email;
using NorneDex.Native.Domain.FileSystem;
using NorneDex.Native.Domain.Http;
using NorneDex.Native.Domain.Http.Uris;
using NorneDex.Native.Domain.Favorites;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.PendingInvitation;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Native.Domain.Search;
using NorneDex.Native.Domain.Telemetry;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// The class holds no fields, so it never keeps an instance across reads and the lookup cost is
    /// paid on each access. Code that uses one service several times, for example inside a loop,
    /// can read the property once into a local to avoid repeated resolves.
    /// </summary>
    public static class ServiceLocatorCore
    {
        /// <summary>
        /// Each property is a pure pass-through with no null check, caching or fallback, so
        /// whatever IoC.Resolve returns or throws reaches the caller unchanged at the point of the
        /// property read.
        /// </summary>
        public static IKeychainService KeychainService => IoC.Resolve<IKeychainService>();

        public static IMessagingManager MessagingManager => IoC.Resolve<IMessagingManager>();

        public static IActivityTrackerManager ActivityTrackerManager => IoC.Resolve<IActivityTrackerManager>();

        public static IResourceCacheService ResourceCacheService => IoC.Resolve<IResourceCacheService>();

        public static IResourceFilesService ResourceFilesService => IoC.Resolve<IResourceFilesService>();

        public static IResourceSettingsService ResourceSettingsService => IoC.Resolve<IResourceSettingsService>();

        public static IInstallationService InstallationService => IoC.Resolve<IInstallationService>();

        public static IProfileManager ProfileManager => IoC.Resolve<IProfileManager>();

        public static IDataProviderService DataProviderService => IoC.Resolve<IDataProviderService>();

        public static IMainThreadService MainThreadService => IoC.Resolve<IMainThreadService>();

        public static IAccountService AccountService => IoC.Resolve<IAccountService>();

        public static IApiClientFactory ApiClientFactory => IoC.Resolve<IApiClientFactory>();

        public static IApiUriFactory ApiUriFactory => IoC.Resolve<IApiUriFactory>();

        public static ILoginUriFactory LoginUriFactory => IoC.Resolve<ILoginUriFactory>();

        public static ISettingsService SettingsService => IoC.Resolve<ISettingsService>();

        public static IFavoritesManager FavoritesManager => IoC.Resolve<IFavoritesManager>();

        public static ITermsOfUseConsentsService TermsOfUseConsentsService => IoC.Resolve<ITermsOfUseConsentsService>();

        public static IRecentQueriesService RecentQueriesService => IoC.Resolve<IRecentQueriesService>();

        public static IDataProviderFactory DataProviderFactory => IoC.Resolve<IDataProviderFactory>();

        public static IDeepLinkManager DeepLinkManager => IoC.Resolve<IDeepLinkManager>();

        public static ISearchService SearchService => IoC.Resolve<ISearchService>();

        public static IDemoDataService DemoDataService => IoC.Resolve<IDemoDataService>();

        public static IDatabaseUpgradeService DatabaseUpgradeService => IoC.Resolve<IDatabaseUpgradeService>();

        public static ILocationService LocationService => IoC.Resolve<ILocationService>();

        public static IAppCalculationsService AppCalculationsService => IoC.Resolve<IAppCalculationsService>();

        public static IAppIconGenerationService AppIconGenerationService => IoC.Resolve<IAppIconGenerationService>();

        public static IUtmParametersService UtmParametersService => IoC.Resolve<IUtmParametersService>();

        public static IPendingInvitationService PendingInvitationService=> IoC.Resolve<IPendingInvitationService>();

        /// <summary>
        /// ColumnInformation reads this property in its constructor to scale column widths. For
        /// that reason IDisplayMetricsService must be registered before any list column is built.
        /// The distance column and any column with a positive width each trigger one resolve.
        /// </summary>
        public static IDisplayMetricsService DisplayMetricsService => IoC.Resolve<IDisplayMetricsService>();

        public static IEnvironmentService EnvironmentService => IoC.Resolve<IEnvironmentService>();

        public static IManagedAppConfigService ManagedAppConfigService => IoC.Resolve<IManagedAppConfigService>();

        public static ISystemService SystemService => IoC.Resolve<ISystemService>();

        public static ITelemetryService TelemetryService => IoC.Resolve<ITelemetryService>();

        public static IFileSystemService FileSystemService => IoC.Resolve<IFileSystemService>();

        public static INetworkService NetworkService => IoC.Resolve<INetworkService>();

        public static IDataProtectionApiService DataProtectionApiService => IoC.Resolve<IDataProtectionApiService>();

        public static ICacheService CacheService => IoC.Resolve<ICacheService>();

        public static IAuthenticationManager AuthenticationManager => IoC.Resolve<IAuthenticationManager>();

        public static IKeyboardService KeyboardService => IoC.Resolve<IKeyboardService>();

        public static IStatusBarService StatusBarService => IoC.Resolve<IStatusBarService>();

        public static IMessageDialogService MessageDialogService => IoC.Resolve<IMessageDialogService>();

        public static IEmailService EmailService => IoC.Resolve<IEmailService>();

        public static ICommunicationService CommunicationService => IoC.Resolve<ICommunicationService>();

        public static IMapsService MapsService => IoC.Resolve<IMapsService>();

        public static IDocumentPreviewService DocumentPreviewService => IoC.Resolve<IDocumentPreviewService>();

        public static IPushNotificationService PushNotificationService => IoC.Resolve<IPushNotificationService>();

        public static IAppBadgeService AppBadgeService => IoC.Resolve<IAppBadgeService>();

        public static IChartExportService ChartExportService => IoC.Resolve<IChartExportService>();

        public static IHomeScreenService HomeScreenService => IoC.Resolve<IHomeScreenService>();

        public static IApplicationStateService ApplicationStateService => IoC.Resolve<IApplicationStateService>();

        public static IDeviceInfoService DeviceInfoService => IoC.Resolve<IDeviceInfoService>();

        /// <summary>
        /// A new service is exposed by declaring one more property of the same shape. The matching
        /// IoC registration has to be made elsewhere, since nothing here registers anything.
        /// </summary>
        public static ITileService TileService => IoC.Resolve<ITileService>();
    }
}
