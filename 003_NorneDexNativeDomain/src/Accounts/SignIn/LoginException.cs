using System;

namespace NorneDex.Native.Domain.Accounts.SignIn
{
    /// <summary>
    /// Thrown when a sign-in fails.
    /// </summary>
    public class LoginException : Exception
    {
        public LoginException()
        {
        }

        public LoginException(string message)
            : base(message)
        {
        }
    }
}
