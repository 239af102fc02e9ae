using System;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Http.Uris;

namespace NorneDex.Native.Infrastructure.Http.Uris
{
    /// <Summary>
    /// Class LoginUriFactory.
    /// </Summary>
    internal class LoginUriFactory : ILoginUriFactory
    {
        /// <summary>
        /// The managed application configuration service
        /// </summary>
        private readonly IManagedAppConfigService _managedAppConfigService;

        /// <summary>
        /// The settings service.
        /// </summary>
        private readonly ISettingsService _settingsService;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoginUriFactory" /> class.
        /// </summary>
        /// <param name="managedAppConfigService">The managed application configuration service.</param>
        /// <param name="settingsService">The settings service.</param>
        /// <exception cref="ArgumentNullException">
        /// managedAppConfigService
        /// or
        /// settingsService
        /// </exception>
        public LoginUriFactory(IManagedAppConfigService managedAppConfigService, ISettingsService settingsService)
        {
            // Both services are passed on to each LoginUri; nothing is computed at construction.
            _managedAppConfigService = managedAppConfigService ?? throw new ArgumentNullException(nameof(managedAppConfigService));
            _settingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));
        }

        /// <summary>
        /// Creates this instance.
        /// </summary>
        /// <returns>Domain.LoginUri.</returns>
        public LoginUri Create()
        {
            // Builds a new LoginUri on every call, so it reflects the settings as they are at that
            // moment.
            return new LoginUri(_managedAppConfigService, _settingsService);
        }
    }
}
