using System.Threading.Tasks;
using NorneDex.Native.Domain.Email;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Sends e-mails through the platform's mail app.
    /// </summary>
    public abstract class EmailServiceBase : IEmailService
    {
        public abstract Task<bool> SendMailAsync(EmailMessage message);
    }
}
