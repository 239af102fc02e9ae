using System.Threading.Tasks;

namespace NorneDex.Native.Domain.Accounts.SignIn
{
    /// <summary>
    /// Signs in with e-mail and password at the API's own authentication.
    /// </summary>
    public interface IZumoSignInService
    {
        Task<UserLoginInfo> SignInAsync(SignInRequest signInRequest);
    }
}
