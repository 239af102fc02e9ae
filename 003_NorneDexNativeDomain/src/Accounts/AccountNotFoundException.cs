using System;

namespace NorneDex.Native.Domain.Accounts
{
    /// <summary>
    /// Thrown when an operation needs an account and there is none.
    /// </summary>
    public class AccountNotFoundException : Exception
    {
        public AccountNotFoundException(string message)
            : base(message)
        {
        }
    }
}
