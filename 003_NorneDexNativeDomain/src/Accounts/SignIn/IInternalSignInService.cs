using System.Threading.Tasks;

namespace NorneDex.Native.Domain.Accounts.SignIn
{
    /// <summary>
    /// Signs in with e-mail and password at the identity server.
    /// </summary>
    public interface IInternalSignInService
    {
        Task<UserLoginInfo> SignInAsync(SignInRequest signInRequest);
    }
}
