using System;
using System.Threading.Tasks;
using NorneDex.Native.Configuration.Ioc;
using NorneDex.Native.Domain.Accounts.RefreshToken;

namespace NorneDex.Native.Domain.Accounts
{
    /// <summary>
    /// Holds the security tokens for the account.
    /// </summary>
    public class Security
    {
        private readonly IRefreshTokenService _refreshTokenService;

        /// <summary>
        /// Authentication token.
        /// </summary>
        [Obsolete("Use RefreshToken and AccessToken instead.")]
        public string AuthenticationToken { get; set; }

        /// <summary>
        /// Whether authentication token is a bearer token.
        /// </summary>
        [Obsolete("Use RefreshToken and AccessToken instead.")]
        public bool AuthenticationTokenIsBearer { get; }

        /// <summary>
        /// Id to which this security object bellongs.
        /// </summary>
        public Guid AccountId { get; }

        /// <summary>
        /// Token used for refreshing <see cref="AccessToken"/>.
        /// </summary>
        public string RefreshToken { get; private set; }

        /// <summary>
        /// Access token. Can be used within Authorization header as Bearer token.
        /// </summary>
        public string AccessToken { get; private set; }

        /// <summary>
        /// Indicates, whether user has to reauthenticate the credentials in order to use the session.
        /// This happens when user omitted the Sign in dialog from IDP.
        /// </summary>
        public bool ReAuthenticationRequired { get; set; }

        /// <summary>
        /// Instantiates new account security.
        /// </summary>
        public Security()
            : this(IoC.Resolve<IRefreshTokenService>())
        { }

        private Security(IRefreshTokenService refreshTokenService)
        {
            // Every instance needs the service, since both revoke and refresh go through it.
            _refreshTokenService = refreshTokenService ?? throw new ArgumentNullException(nameof(refreshTokenService));
        }

        /// <summary>
        /// Instanties security login for NorneDex Zumo-based login information.
        /// </summary>
        /// <param name="authenticationToken">NorneDex Zumo authentication token.</param>
        /// <param name="authenticationTokenIsBearer">Whether the token is a bearer token.</param>
        /// <param name="reAuthenticationRequired">Whether user needs to authenticate again.</param>
        private Security(string authenticationToken, bool authenticationTokenIsBearer, bool reAuthenticationRequired, Guid accountId) : this()
        {
            AuthenticationToken = authenticationToken;
            AuthenticationTokenIsBearer = authenticationTokenIsBearer;
            ReAuthenticationRequired = reAuthenticationRequired;
            AccountId = accountId;
        }

        /// <summary>
        /// Instantiates security login for the bearer authentication flow.
        /// </summary>
        /// <param name="refreshToken">Refresh token.</param>
        /// <param name="accessToken">Access token.</param>
        /// <param name="reAuthenticationRequired">Whether user needs to authenticate again.</param>
        private Security(string refreshToken, string accessToken, bool reAuthenticationRequired, Guid accountId) : this()
        {
            RefreshToken = refreshToken;
            AccessToken = accessToken;
            ReAuthenticationRequired = reAuthenticationRequired;
            AccountId = accountId;
        }

        /// <summary>
        /// Sets refresh token to a junk value in order to simulate failure during refresh.
        /// </summary>
        public void InvalidateRefreshToken()
        {
            // Any non-empty value keeps Account.RefreshAccessTokenAsync from taking the
            // missing-token path, so the refresh call itself is what fails.
            RefreshToken = "foo";
        }

        /// <summary>
        /// Revokes the refresh token on the API-side.
        /// </summary>
        /// <returns>Task.</returns>
        public Task RevokeRefreshTokenAsync()
        {
            // Called by Account.RevokeTokensAsync before Clear, so the current token is still set
            // here.
            return _refreshTokenService.RevokeRefreshTokenAsync(RefreshToken);
        }

        /// <summary>
        /// Clears account's security information.
        /// </summary>
        public void Clear()
        {
            // ReAuthenticationRequired and AccountId are kept, and AuthenticationTokenIsBearer
            // cannot change after construction.
            RefreshToken = null;
            AccessToken = null;
            AuthenticationToken = null;
        }

        /// <summary>
        /// Refreshes the access token.
        /// </summary>
        /// <returns>Awaitable task without result.</returns>
        /// <exception cref="InvalidRefreshTokenException">RefreshToken has expired or has been revoked.</exception>
        internal async Task RefreshAccessTokenAsync()
        {
            (AccessToken, RefreshToken) = await _refreshTokenService.RefreshTokenAsync(RefreshToken);
        }

        internal static Security ZumoCreate(string authenticationToken, bool authenticationTokenIsBearer, bool reAuthenticationRequired, Guid accountId)
        {
            // Zumo flow: only the authentication token and its flags are set, so RefreshToken and
            // AccessToken stay null.
            return new Security(authenticationToken, authenticationTokenIsBearer, reAuthenticationRequired, accountId);
        }

        internal static Security Create(string refreshToken, string accessToken, bool reAuthenticationRequired, Guid accountId)
        {
            // Bearer flow: AuthenticationToken stays null, which Account uses to tell the flows
            // apart.
            return new Security(refreshToken, accessToken, reAuthenticationRequired, accountId);
        }
    }
}
