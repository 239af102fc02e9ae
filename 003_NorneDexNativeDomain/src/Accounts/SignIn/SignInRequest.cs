namespace NorneDex.Native.Domain.Accounts.SignIn
{
    /// <summary>
    /// Holds information for signing in.
    /// </summary>
    public class SignInRequest
    {
        /// <summary>
        /// E-mail to sign in with.
        /// </summary>
        public Email Email { get; }

        /// <summary>
        /// Password to sign in with.
        /// </summary>
        public Password Password { get; }

        /// <summary>
        /// Instantiates sign in request.
        /// </summary>
        /// <param name="email">E-mail to sign in with.</param>
        /// <param name="password">Password to sign in with.</param>
        public SignInRequest(Email email, Password password)
        {
            // Neither value is checked for null here; a sign-in built after sign-up always carries
            // both.
            Email = email;
            Password = password;
        }
    }
}
