using System.Threading.Tasks;

namespace NorneDex.Native.Domain.Email
{
    /// <summary>
    /// Sends e-mails through the device's mail app.
    /// </summary>
    public interface IEmailService
    {
        Task<bool> SendMailAsync(EmailMessage message);
    }
}
