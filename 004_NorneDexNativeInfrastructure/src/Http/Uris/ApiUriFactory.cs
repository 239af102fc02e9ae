using System;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Http.Uris;

namespace NorneDex.Native.Infrastructure.Http.Uris
{
    /// <Summary>
    /// Class ApiUriFactory.
    /// </Summary>
    internal class ApiUriFactory : IApiUriFactory
    {
        /// <summary>
        /// The managed application configuration service
        /// </summary>
        private readonly IManagedAppConfigService _managedAppConfigService;

        /// <summary>
        /// The settings service
        /// </summary>
        private readonly ISettingsService _settingsService;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiUriFactory" /> class.
        /// </summary>
        /// <param name="managedAppConfigService">The managed application configuration service.</param>
        /// <param name="settingsService">The settings service.</param>
        /// <exception cref="ArgumentNullException">managedAppConfigService
        /// or
        /// settingsService</exception>
        public ApiUriFactory(IManagedAppConfigService managedAppConfigService, ISettingsService settingsService)
        {
            // Both services are passed on to each ApiUri, so the address is worked out when Create
            // is called, not here.
            _managedAppConfigService = managedAppConfigService ?? throw new ArgumentNullException(nameof(managedAppConfigService));
            _settingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));
        }

        /// <summary>
        /// Creates this instance.
        /// </summary>
        /// <returns>ApiUri.</returns>
        public ApiUri Create()
        {
            // Builds a new ApiUri on every call, so later changes in settings or managed config
            // show up in the next one.
            return new ApiUri(_managedAppConfigService, _settingsService);
        }
    }
}
