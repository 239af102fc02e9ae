/*
 * Exposes container-registered services as static properties so application code can reach them
 * without constructor injection. Each getter is a single IoC.Resolve call for its interface, with
 * no field or lazy cache behind it, so whether two reads return the same object is decided
 * entirely by how that interface was registered with the container. The set covers the application
 * layer's own navigation, permission, dialog, dashboard, sharing, view-model and privacy-URL
 * services as well as domain services such as accounts, HTTP clients, messaging, telemetry and
 * spreadsheets.
 */
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.Services;
using NorneDex.Native.Configuration.Ioc;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.Email;
using NorneDex.Native.Domain.Http;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Domain.Xls;

namespace NorneDex.Native.Application
{
    /// <summary>
    /// Static facade over the IoC container for the application layer: its own services and the
    /// domain services its view models use. Like ServiceLocatorCore, each property resolves on every
    /// access.
    /// </summary>
    public static class ServiceLocator
    {
        /// <summary>
        /// A method that uses one service several times can keep it in a local instead of resolving
        /// it again on every read.
        /// </summary>
        public static INavigationService NavigationService => IoC.Resolve<INavigationService>();

        public static IPermissionsService PermissionsService => IoC.Resolve<IPermissionsService>();

        public static IDialogFactory DialogFactory => IoC.Resolve<IDialogFactory>();

        public static IDynamicDashboardFactory DynamicDashboardFactory => IoC.Resolve<IDynamicDashboardFactory>();

        public static IResourceSharingService ResourceSharingService => IoC.Resolve<IResourceSharingService>();

        public static IViewModelFactoryService ViewModelFactoryService => IoC.Resolve<IViewModelFactoryService>();

        public static IPrivacyPolicyUrlFactory PrivacyPolicyUrlFactory => IoC.Resolve<IPrivacyPolicyUrlFactory>();

        public static IAccountService AccountService => IoC.Resolve<IAccountService>();

        public static IApiClientFactory ApiClientFactory => IoC.Resolve<IApiClientFactory>();

        public static ICommunicationService CommunicationService => IoC.Resolve<ICommunicationService>();

        public static IDisplayMetricsService DisplayMetricsService => IoC.Resolve<IDisplayMetricsService>();

        public static IEmailService EmailService => IoC.Resolve<IEmailService>();

        public static ILocationService LocationService => IoC.Resolve<ILocationService>();

        public static IMainThreadService MainThreadService => IoC.Resolve<IMainThreadService>();

        public static IMapsService MapsService => IoC.Resolve<IMapsService>();

        public static IMessageDialogService MessageDialogService => IoC.Resolve<IMessageDialogService>();

        /// <summary>
        /// Several classes send and subscribe through the messaging manager, so resolving it from
        /// here must give the same instance they use for messages to reach them.
        /// </summary>
        public static IMessagingManager MessagingManager => IoC.Resolve<IMessagingManager>();

        public static IResourceSettingsService ResourceSettingsService => IoC.Resolve<IResourceSettingsService>();

        public static ITelemetryService TelemetryService => IoC.Resolve<ITelemetryService>();

        public static IXlsManagerFactory XlsManagerFactory => IoC.Resolve<IXlsManagerFactory>();
    }
}
