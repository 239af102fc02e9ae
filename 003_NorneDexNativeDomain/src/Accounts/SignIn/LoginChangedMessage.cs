namespace NorneDex.Native.Domain.Accounts.SignIn
{
    /// <summary>
    /// Message sent to subscribers, that the user has been logged in or out.
    /// </summary>
    public class LoginChangedMessage
    {

    }
}
