using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Telemetry;

// ReSharper disable AssignNullToNotNullAttribute

namespace NorneDex.Native.Infrastructure.Http
{
    /// <Summary>
    /// Class UserAgentHttpHandler.
    /// Implements the <see cref="System.Net.Http.DelegatingHandler" />
    /// </Summary>
    /// <seealso cref="System.Net.Http.DelegatingHandler" />
    internal class UserAgentHttpHandler : DelegatingHandler
    {
        /// <summary>
        /// The application version
        /// </summary>
        private readonly string _appVersion;

        /// <summary>
        /// The application build
        /// </summary>
        private readonly string _appBuild;

        /// <summary>
        /// The operating system
        /// </summary>
        private readonly string _operatingSystem;

        /// <summary>
        /// The operating system version
        /// </summary>
        private readonly string _operatingSystemVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserAgentHttpHandler" /> class.
        /// </summary>
        /// <param name="innerHandler">The inner handler which is responsible for processing the HTTP
        /// response messages.</param>
        /// <exception cref="ArgumentNullException">Device parameters;null value</exception>
        public UserAgentHttpHandler(HttpMessageHandler innerHandler)
            : base(innerHandler)
        {
            // Both services come from the static locator, so they must be registered before any
            // handler of this kind is built.
            var deviceInfo = ServiceLocatorCore.DeviceInfoService ?? throw new ArgumentNullException(nameof(ServiceLocatorCore.DeviceInfoService));
            var telemetryService = ServiceLocatorCore.TelemetryService ?? throw new ArgumentNullException(nameof(ServiceLocatorCore.TelemetryService));

            // Blank values fail at construction so that no request is ever sent with a partial
            // User-Agent.
            if (string.IsNullOrWhiteSpace(telemetryService.AppVersion))
            {
                throw new NullReferenceException(nameof(telemetryService.AppVersion));
            }

            this._appVersion = telemetryService.AppVersion;

            if (string.IsNullOrWhiteSpace(telemetryService.AppBuild))
            {
                throw new NullReferenceException(nameof(telemetryService.AppBuild));
            }

            this._appBuild = telemetryService.AppBuild;

            if (string.IsNullOrWhiteSpace(deviceInfo.Platform))
            {
                throw new NullReferenceException(nameof(deviceInfo.Platform));
            }

            this._operatingSystem = deviceInfo.Platform;

            if (string.IsNullOrWhiteSpace(deviceInfo.OperatingSystemVersion))
            {
                throw new NullReferenceException(nameof(deviceInfo.OperatingSystemVersion));
            }

            this._operatingSystemVersion = deviceInfo.OperatingSystemVersion;
        }

        /// <summary>
        /// Sends the asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Clearing makes this the only User-Agent value, even on a request that is sent again.
            request.Headers.UserAgent.Clear();

            request.Headers.UserAgent.Add(new ProductInfoHeaderValue("NorneDex-Mobile", this._appVersion));
            // The comment part, built from the build number, platform and OS version, becomes a
            // second User-Agent entry.
            request.Headers.UserAgent.Add(new ProductInfoHeaderValue($"(Build {this._appBuild}; {this._operatingSystem} {this._operatingSystemVersion})"));
            // Add appends rather than replaces, so a request already carrying this header gets a
            // second value.
            request.Headers.Add("X-ZUMO-INSTALLATION-ID", ServiceLocatorCore.SettingsService.InstallationId);

            return base.SendAsync(request, cancellationToken);
        }
    }
}
