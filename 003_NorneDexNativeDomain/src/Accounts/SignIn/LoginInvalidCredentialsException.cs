namespace NorneDex.Native.Domain.Accounts.SignIn
{
    /// <summary>
    /// Thrown when the e-mail or the password is wrong.
    /// </summary>
    public class LoginInvalidCredentialsException : LoginException
    {
        public LoginInvalidCredentialsException(string message)
            : base(message)
        {
        }
    }
}
