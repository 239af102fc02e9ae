using System.Threading.Tasks;

namespace NorneDex.Native.Domain.Accounts.ResetPassword
{
    /// <summary>
    /// Asks the server to send a password reset to an e-mail address.
    /// </summary>
    public interface IResetPasswordService
    {
        Task ResetPasswordAsync(Email email);
    }
}
