/*
 * Runs the account lifecycle: sign-in, sign-up, token refresh, log-out, deletion and password
 * reset, leaving persistence and token work to the Account domain type. Every sign-in and sign-up
 * overload builds an Account through an Account factory method and then runs SetUpAccountAsync,
 * which saves it, invalidates the UTM parameters and sends the login messages. Log-out and
 * deletion both start from the cached account, and deletion finishes by calling LogOutAsync.
 * Password reset goes straight to the injected reset service.
 */
using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.RefreshToken;
using NorneDex.Native.Domain.Accounts.ResetPassword;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Domain.Accounts.SignUp;
using NorneDex.Native.Domain.Telemetry;
using AtomicOperation = NorneDex.Native.Domain.AtomicOperation;

namespace NorneDex.Native.Infrastructure.Accounts
{
  internal class AccountService : IAccountService
  {
    private readonly IResetPasswordService _resetPasswordService;
    private readonly IMessagingManager _messagingService;
    private readonly ITelemetryService _telemetryService;
    private readonly IUtmParametersService _utmParametersService;

    public AccountService(IResetPasswordService resetPasswordService,
      IMessagingManager messagingService,
      ITelemetryService telemetryService,
      IUtmParametersService utmParametersService)
    {
      _resetPasswordService = resetPasswordService ?? throw new ArgumentNullException(nameof(resetPasswordService));
      _messagingService = messagingService ?? throw new ArgumentNullException(nameof(messagingService));
      _telemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));
      _utmParametersService = utmParametersService ?? throw new ArgumentNullException(nameof(utmParametersService));
    }

    public Task<Account> GetCurrentAccountAsync() => 
      Account.CreateFromCacheAsync();

    /// <summary>
    /// With no cached account this throws AccountNotFoundException and nothing is deleted.
    /// LogOutAsync runs only after a successful delete, and it reads the cache again to revoke
    /// tokens and remove the entry.
    /// </summary>
    public async Task DeleteCurrentAccountAsync()
    {
      var account = await GetCurrentAccountAsync();

      if (account == null)
      {
        throw new AccountNotFoundException("User is not logged in");
      }

      await account.DeleteAsync();

      await LogOutAsync();
    }
    
    public async Task<Account> SignInAsync(SignInRequest signInRequest)
    {
      var account = await Account.CreateOnSignInAsync(signInRequest);

      await SetUpAccountAsync(account);

      return account;
    }
    
    public async Task<Account> SignInAsync(LoginProvider loginProvider)
    {
      var account = await Account.CreateOnSignInAsync(loginProvider);

      await SetUpAccountAsync(account);

      return account;
    }
    
    public async Task<Account> SignUpAsync(RegularSignUpRequest regularSignUpRequest)
    {
      var account = await Account.CreateOnSignUpAsync(regularSignUpRequest);

      await SetUpAccountAsync(account);

      return account;
    }

    public async Task<Account> SignUpAsync(ExpressSignUpRequest expressSignUpRequest)
    {
      var account = await Account.CreateOnSignUpAsync(expressSignUpRequest);

      await SetUpAccountAsync(account);

      return account;
    }

    /// <summary>
    /// With no cached account this throws UserNotAuthenticatedException. After a refresh the
    /// account is saved, so the new tokens are persisted and not only held in memory.
    /// </summary>
    public async Task RefreshTokenAsync()
    {
      var account = await Account.CreateFromCacheAsync() ?? throw new UserNotAuthenticatedException();
      await account.RefreshAccessTokenAsync();
      await account.SaveAsync();
    }

    /// <summary>
    /// Does nothing when no account is cached. An InvalidRefreshTokenException during revocation is
    /// logged and swallowed, so the cache is still cleared. The logged-out and login-changed
    /// messages are sent only when the removal reports Success.
    /// </summary>
    public async Task LogOutAsync()
    {
      var account = await GetCurrentAccountAsync();
      if (account != null)
      {
        try
        {
          await account.RevokeTokensAsync();
        }
        catch (InvalidRefreshTokenException exception)
        {
          _telemetryService.Log(TelemetryLevel.Error, "Attempt to revoke invalid refresh token", exception);
        }

        var atomicOperationResult = await Account.RemoveFromCacheAsync(account);
        if (atomicOperationResult.Status == AtomicOperation.OperationStatus.Success)
        {
          _messagingService.Send(new LoggedOutMessage());
          _messagingService.Send(new LoginChangedMessage());
        }
      }
    }

    public Task ResetPasswordAsync(Email email)
    {
      return _resetPasswordService.ResetPasswordAsync(email);
    }
    
    /// <summary>
    /// Shared tail of every sign-in and sign-up path. A null account throws before anything is
    /// saved or any message is sent, and messages go out only after the save completes.
    /// </summary>
    private async Task SetUpAccountAsync(Account account)
    {
      if (account == null)
      {
        throw new ArgumentNullException(nameof(account));
      }
      
      await account.SaveAsync();
      _utmParametersService.Invalidate();
      _messagingService.Send(new LoggedInMessage());
      _messagingService.Send(new LoginChangedMessage());
    }
  }
}
