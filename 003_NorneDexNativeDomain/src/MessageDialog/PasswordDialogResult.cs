/*
 * Immutable result of a password prompt, holding the entered password and a flag for remembering
 * it.
 */
namespace NorneDex.Native.Domain.MessageDialog
{
    public class PasswordDialogResult
    {
        public string Password { get; }
        public bool RememberPassword { get; }

        public PasswordDialogResult(string password, bool rememberPassword)
        {
            Password = password;
            RememberPassword = rememberPassword;
        }
    }
}
