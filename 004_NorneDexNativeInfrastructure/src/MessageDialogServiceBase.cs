using System.Threading.Tasks;
using NorneDex.Native.Domain.MessageDialog;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Shows the platform's dialogs; a button that is not given is not shown.
    /// </summary>
    public abstract class MessageDialogServiceBase : IMessageDialogService
    {
        public abstract Task<MessageDialogResult> ShowMessageDialogAsync(string title, string message, string button1 = null, string button2 = null, string button3 = null);

        public abstract Task<PasswordDialogResult> ShowPasswordDialogAsync(string title, string message);

        public abstract Task<Credentials> ShowCredentialsDialogAsync(string title, string message);
    }
}
