using System.Collections.Generic;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Service that reads managed app configuration.
    /// </summary>
    public interface IManagedAppConfigService
    {
        /// <summary>
        /// Gets the API url.
        /// This value will override the <see cref="ISettingsService.SolutionUrl"/> value.
        /// </summary>
        string ApiUrl { get; }

        /// <summary>
        /// Gets the bring your own identity login flow. Set the password credentials will be used.
        /// </summary>
        string LoginUrl { get; }

        /// <summary>
        /// Gets the username.
        /// </summary>
        string Username { get; }

        /// <summary>
        /// Gets the password.
        /// </summary>
        string Password { get; }

        /// <summary>
        /// Gets whether credentials are set or not.
        /// </summary>
        bool HasCredentials { get; }

        /// <summary>
        /// Gets the proxy host.
        /// </summary>
        string ProxyHost { get; }

        /// <summary>
        /// Gets the proxy port.
        /// </summary>
        int ProxyPort { get; }

        /// <summary>
        /// Gets a value indicating if the proxy is fully set or not.
        /// </summary>
        bool HasProxy { get; }


        /// <summary>
        /// Names of the NorneDex identity providers, that are allowed for the user to use. 
        /// </summary>
        List<string> AuthenticationProviders { get; }
    }
}
