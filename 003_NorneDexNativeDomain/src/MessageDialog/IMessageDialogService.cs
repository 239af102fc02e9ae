/*
 * Declares dialogs whose tasks complete once the user answers, giving the pressed button, a
 * password or credentials.
 */
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.MessageDialog
{
    /// <summary>
    /// Shows dialogs and waits for the user's answer.
    /// </summary>
    public interface IMessageDialogService
    {
        /// <summary>
        /// Each button text may be left null.
        /// </summary>
        Task<MessageDialogResult> ShowMessageDialogAsync(string title, string message, string button1 = null, string button2 = null, string button3 = null);

        Task<PasswordDialogResult> ShowPasswordDialogAsync(string title, string message);

        Task<Credentials> ShowCredentialsDialogAsync(string title, string message);
    }
}
