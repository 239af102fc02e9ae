/*
 * Declares the account operations callers await: reading or deleting the current account, signing
 * in with credentials or through a login provider, signing up in regular or express form,
 * refreshing the token, logging out and resetting a password; sign-ins and sign-ups resolve to the
 * Account.
 */
using System.Threading.Tasks;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Domain.Accounts.SignUp;

namespace NorneDex.Native.Domain.Accounts
{
    /// <summary>
    /// Signs the user in, up and out, and keeps the current account.
    /// </summary>
    public interface IAccountService
    {
        Task<Account> GetCurrentAccountAsync();

        Task DeleteCurrentAccountAsync();

        Task<Account> SignInAsync(SignInRequest signInRequest);

        Task<Account> SignInAsync(LoginProvider loginProvider);

        Task<Account> SignUpAsync(RegularSignUpRequest regularSignUpRequest);

        Task<Account> SignUpAsync(ExpressSignUpRequest expressSignUpRequest);

        Task RefreshTokenAsync();

        Task LogOutAsync();

        Task ResetPasswordAsync(Email email);
    }
}
