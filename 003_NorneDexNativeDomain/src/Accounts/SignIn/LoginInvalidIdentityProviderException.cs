namespace NorneDex.Native.Domain.Accounts.SignIn
{
    /// <summary>
    /// It indicates that the login provider you are using is invalid.
    /// </summary>
    public class LoginInvalidIdentityProviderException : LoginException
    {
        /// <inheritdoc />
        public LoginInvalidIdentityProviderException()
        {

        }
    }
}
