namespace NorneDex.Native.Domain.Accounts.SignIn
{
    /// <summary>
    /// It indicates that account used to sign in is locked and cannot be used.
    /// </summary>
    public class LoginAccountIsLockedException: LoginException
    {
        /// <inheritdoc />
        public LoginAccountIsLockedException()
        {

        }
    }
}
