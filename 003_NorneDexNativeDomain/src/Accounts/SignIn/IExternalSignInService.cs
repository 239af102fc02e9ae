using System.Threading.Tasks;

namespace NorneDex.Native.Domain.Accounts.SignIn
{
    /// <summary>
    /// Signs in through an external identity provider in the browser.
    /// </summary>
    public interface IExternalSignInService
    {
        Task<UserLoginInfo> SignInAsync(LoginProvider provider);
    }
}
