using System;
using System.Threading.Tasks;
using NorneDex.Native.Configuration.Ioc;
using NorneDex.Native.Domain.Accounts.Delete;
using NorneDex.Native.Domain.Accounts.RefreshToken;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Domain.Accounts.SignUp;
using NorneDex.Native.Domain.AtomicOperation;
using NorneDex.Native.Domain.Cache;

namespace NorneDex.Native.Domain.Accounts
{
    /// <summary>
    /// Account to work with. It should always be initialized through
    /// Create or CreateFromCache functions. Signing in should be done via a Create function.
    /// After that, several functions are available to work with.
    /// When data changes, the thread should call SaveAsync() to persist it.
    /// </summary>
    public sealed class Account
    {
        private readonly ISettingsService _settingsService;
        private readonly IInternalSignInService _internalSignInService;
        private readonly IZumoSignInService _zumoSignInService;
        private readonly ICacheService _cacheService;
        private readonly IExternalSignInService _externalSignInService;
        private readonly ISignUpService _signUpService;
        private readonly IDeleteAccountService _deleteAccountService;

        private const string LoginInfoKey = "Profile/LoginInfo";

        /// <summary>
        /// Id of the account.
        /// </summary>
        public Guid Id { get; private set; } = Guid.Empty;

        /// <summary>
        /// E-mail of the account.
        /// </summary>
        public Email Email { get; private set; }

        /// <summary>
        /// Image url of the account, if provided.
        /// </summary>
        public string ImageUrl { get; private set; }

        /// <summary>
        /// User login provided information.
        /// </summary>
        public Security Security { get; private set; }

        private Account()
            : this(
                  IoC.Resolve<ISettingsService>(),
                  IoC.Resolve<IInternalSignInService>(),
                  IoC.Resolve<IZumoSignInService>(),
                  IoC.Resolve<ICacheService>(),
                  IoC.Resolve<IExternalSignInService>(),
                  IoC.Resolve<ISignUpService>(),
                  IoC.Resolve<IDeleteAccountService>())
        { }

        private Account(ISettingsService settingsService, IInternalSignInService internalSignInService, IZumoSignInService zumoSignInService, ICacheService cacheService, IExternalSignInService externalSignInService, ISignUpService signUpService, IDeleteAccountService deleteAccountService)
        {
            _settingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));
            _internalSignInService = internalSignInService ?? throw new ArgumentNullException(nameof(internalSignInService));
            _zumoSignInService = zumoSignInService ?? throw new ArgumentNullException(nameof(zumoSignInService));
            _cacheService = cacheService ?? throw new ArgumentNullException(nameof(cacheService));
            _externalSignInService = externalSignInService ?? throw new ArgumentNullException(nameof(externalSignInService));
            _signUpService = signUpService ?? throw new ArgumentNullException(nameof(signUpService));
            _deleteAccountService = deleteAccountService ?? throw new ArgumentNullException(nameof(deleteAccountService));
        }

        /// <summary>
        /// Saves the account in KeyChain.
        /// </summary>
        public Task SaveAsync()
        {
            // Id, Email and Security are the fields Init fills together; saving without them would
            // write login info that CreateFromCacheAsync could not turn back into an account.
            if (Id == default)
                throw new InvalidOperationException("Cannot save empty account.");

            if (Email == null)
                throw new InvalidOperationException("Cannot save account without email info.");

            if (Security == null)
                throw new InvalidOperationException("Cannot save account without security info.");

            // The DTO replaces whatever is stored under LoginInfoKey, so there is only ever one
            // cached account.
            return _cacheService.SecureCache.InsertObject(LoginInfoKey, ToDto());
        }

        /// <summary>
        /// Refresh access token.
        /// </summary>
        /// <returns>Task without result.</returns>
        public Task RefreshAccessTokenAsync()
        {
            // Only the bearer flow has a refresh token. Zumo accounts carry an AuthenticationToken
            // instead, which the message notes so the cause is clear from logs.
            if (string.IsNullOrWhiteSpace(Security.RefreshToken))
            {
                var additionalMessage = string.IsNullOrWhiteSpace(Security.AuthenticationToken) == false
                    ? " Zumo authentication flow is in use."
                    : string.Empty;

                throw new RefreshTokenException($"RefreshToken is not not present.{additionalMessage}");
            }

            return Security.RefreshAccessTokenAsync();
        }

        /// <summary>
        /// Sets the ReAuthenticationRequired flag to given value and saves the result.
        /// </summary>
        /// <param name="reAuthenticate">Value of the flag.</param>
        /// <returns>Awaitable task.</returns>
        public Task SetReAuthenticateAsync(bool reAuthenticate)
        {
            // The flag is persisted right away so a restart from cache still demands
            // re-authentication.
            Security.ReAuthenticationRequired = reAuthenticate;
            return SaveAsync();
        }

        /// <summary>
        /// Revokes refresh token (if present) and clears the account's security information.
        /// </summary>
        /// <returns>Task.</returns>
        public async Task RevokeTokensAsync()
        {
            // The refresh token is revoked before Clear; clearing first would send a null token to
            // the revoke call. The cleared state is not saved here.
            await Security.RevokeRefreshTokenAsync();
            Security.Clear();
        }

        /// <summary>
        /// Returns whether bearer token is used for the authorization.
        /// </summary>
        /// <returns>Whether bearer token is used.</returns>
        public bool UsesBearerToken()
        {
            // Zumo tokens count as bearer only when AuthenticationTokenIsBearer is set; an access
            // token always means bearer.
            return Security.AccessToken != null ||
                   Security.AuthenticationTokenIsBearer;
        }

        /// <summary>
        /// Gets the access token to use in <code>Authorization: Bearer</code> headers.
        /// </summary>
        /// <returns>Access token.</returns>
        public string GetAccessToken()
        {
            // Falls back to the Zumo token when there is no access token, matching
            // UsesBearerToken.
            return Security.AccessToken ?? Security.AuthenticationToken;
        }

        /// <summary>
        /// Deletes the account from the API and the device.
        /// </summary>
        /// <returns>An awaitable task.</returns>
        public Task DeleteAsync()
        {
            return _deleteAccountService.DeleteAsync(Id);
        }

        private Task ClearAsync()
        {
            return _cacheService.SecureCache.Invalidate(LoginInfoKey);
        }

        private async Task InitOnSignInAsync(SignInRequest request)
        {
            // The settings choose Zumo or internal sign-in for password logins; external providers
            // always use their own service.
            var userLoginInfo = await (_settingsService.UseZumoLogin
                ? _zumoSignInService.SignInAsync(request)
                : _internalSignInService.SignInAsync(request));
            Init(userLoginInfo);
        }

        private async Task InitOnSignInAsync(LoginProvider loginProvider)
        {
            var userLoginInfo = await _externalSignInService.SignInAsync(loginProvider);
            Init(userLoginInfo);
        }

        /// <summary>
        /// Creates the instance from the cached object.
        /// </summary>
        /// <returns>Awaitable task.</returns>
        private async Task InitFromCacheAsync()
        {
            // A missing cache entry yields null, which Init turns into an empty account and the
            // Create methods then turn into a null result.
            var userLoginInfo = await _cacheService.SecureCache.GetOrCreateObject<UserLoginInfo>(LoginInfoKey, () => { return null; });
            Init(userLoginInfo);
        }

        private async Task InitOnSignUpAsync(RegularSignUpRequest regularSignUpRequest)
        {
            var (password, userLoginInfo) = await _signUpService.SignUpAsync(regularSignUpRequest);
            await FinishInitOnSignUpAsync(regularSignUpRequest.Email, password, userLoginInfo);
        }

        private async Task InitOnSignUpAsync(ExpressSignUpRequest expressSignUpRequest)
        {
            var (password, userLoginInfo) = await _signUpService.SignUpAsync(expressSignUpRequest);
            await FinishInitOnSignUpAsync(expressSignUpRequest.Email, password, userLoginInfo);
        }

        private async Task FinishInitOnSignUpAsync(Email email, string password, UserLoginInfo userLoginInfo)
        {
            // A null login info means sign-up did not sign the user in, so a normal sign-in is
            // made with the email and the password returned by the sign-up service.
            if (userLoginInfo == null)
            {
                await InitOnSignInAsync(new SignInRequest(email, new Password(password)));
            }
            else
            {
                Init(userLoginInfo);
            }
        }

        /// <summary>
        /// Initializes the instance of the class.
        /// </summary>
        /// <param name="userLoginInfo">Basic logged in information.</param>
        private void Init(UserLoginInfo userLoginInfo)
        {
            // Fields are reset first so a null login info leaves an account with a default Id,
            // which every Create method treats as no account.
            Id = default;
            Email = null;
            ImageUrl = null;
            Security = null;

            if (userLoginInfo != null)
            {
                // Guid.Parse throws when the stored or returned UserId is not a GUID, so a
                // malformed id fails initialisation instead of yielding an empty account.
                Id = Guid.Parse(userLoginInfo.UserId);
                Email = new Email(userLoginInfo.Email);
                ImageUrl = userLoginInfo.ImageUrl;
                // A non-blank AuthenticationToken selects the Zumo flow and ignores refresh and
                // access tokens.
                Security = string.IsNullOrWhiteSpace(userLoginInfo.AuthenticationToken)
                    ? Security.Create(userLoginInfo.RefreshToken, userLoginInfo.AccessToken, userLoginInfo.ReAuthenticationRequired, Id)
                    : Security.ZumoCreate(userLoginInfo.AuthenticationToken, userLoginInfo.AuthenticationTokenIsBearer, userLoginInfo.ReAuthenticationRequired, Id);
            }
        }

        private UserLoginInfo ToDto()
        {
            return new UserLoginInfo
            {
                UserId = Id.ToString(),
                Email = Email,
                ImageUrl = ImageUrl,
#pragma warning disable 618
                AuthenticationToken = Security.AuthenticationToken,
                AuthenticationTokenIsBearer = Security.AuthenticationTokenIsBearer,
#pragma warning restore 618
                AccessToken = Security.AccessToken,
                RefreshToken = Security.RefreshToken,
                ReAuthenticationRequired = Security.ReAuthenticationRequired
            };
        }

        #region Static methods

        /// <summary>
        /// Signs in and creates the account from the resulting login information.
        /// </summary>
        /// <param name="request">Sign in request.</param>
        /// <returns>Initialized account, or null when signing in gave no account.</returns>
        public static async Task<Account> CreateOnSignInAsync(SignInRequest request)
        {
            var account = new Account();
            await account.InitOnSignInAsync(request);

            // A default Id means the service gave no login info, so null is returned instead of a
            // half-initialised account.
            return account.Id != default ? account : null;
        }

        /// <summary>
        /// Signs in with an external provider and creates the account.
        /// </summary>
        /// <param name="loginProvider">Provider to use for external login.</param>
        /// <returns>Initialized account, or null when signing in gave no account.</returns>
        public static async Task<Account> CreateOnSignInAsync(LoginProvider loginProvider)
        {
            var account = new Account();
            await account.InitOnSignInAsync(loginProvider);

            return account.Id != default ? account : null;
        }

        /// <summary>
        /// Signs up and creates the account.
        /// </summary>
        /// <param name="regularSignUpRequest">Sign up request.</param>
        /// <returns>Initialized account, or null when signing up gave no account.</returns>
        public static async Task<Account> CreateOnSignUpAsync(RegularSignUpRequest regularSignUpRequest)
        {
            var account = new Account();
            await account.InitOnSignUpAsync(regularSignUpRequest);

            return account.Id != default ? account : null;
        }

        /// <summary>
        /// Signs up and creates the account.
        /// </summary>
        /// <param name="expressSignUpRequest">Sign up request.</param>
        /// <returns>Initialized account, or null when signing up gave no account.</returns>
        public static async Task<Account> CreateOnSignUpAsync(ExpressSignUpRequest expressSignUpRequest)
        {
            var account = new Account();
            await account.InitOnSignUpAsync(expressSignUpRequest);

            return account.Id != default ? account : null;
        }

        /// <summary>
        /// Creates new account from the saved one (if available).
        /// </summary>
        /// <returns>New instance or null, when there is no account saved.</returns>
        public static async Task<Account> CreateFromCacheAsync()
        {
            var account = new Account();
            await account.InitFromCacheAsync();

            return account.Id != default ? account : null;
        }

        /// <summary>
        /// Removes account present in the device's cache.
        /// </summary>
        /// <param name="account">Account to remove.</param>
        /// <returns>A result of operation.</returns>
        public static async Task<OperationResult> RemoveFromCacheAsync(Account account)
        {
            if (account == null)
            {
                throw new TypedArgumentNullException<Account>(nameof(account));
            }

            await account.ClearAsync();
            // The cache is read back after invalidating to confirm the entry is gone; a surviving
            // entry is reported as a failed operation rather than thrown.
            var cachedAccount = await CreateFromCacheAsync();
            if (cachedAccount != null)
            {
                return OperationResult.FailedOperation(
                    new FailedOperationException(nameof(RemoveFromCacheAsync),
                        $"Account {cachedAccount.Email} is not deleted"));
            }
            return OperationResult.SuccessOperation;
        }
        #endregion
    }
}
