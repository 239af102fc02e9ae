using System;

namespace NorneDex.Native.Domain.Accounts
{
    /// <summary>
    /// Thrown when the user is not signed in.
    /// </summary>
    public class UserNotAuthenticatedException : Exception
    {
    }
}
