using System.Threading.Tasks;

namespace NorneDex.Native.Domain.Accounts.SignUp
{
    /// <summary>
    /// Creates a user account on the server.
    /// </summary>
    public interface ISignUpService
    {
        Task<(string Password, UserLoginInfo UserLoginInfo)> SignUpAsync(RegularSignUpRequest regularSignUpRequest);

        Task<(string Password, UserLoginInfo UserLoginInfo)> SignUpAsync(ExpressSignUpRequest expressSignUpRequest);
    }
}
