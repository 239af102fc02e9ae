namespace NorneDex.Native.Domain.Accounts.SignIn
{
    /// <summary>
    /// Message sent to subscribers, that the user has logged out of the application.
    /// </summary>
    public class LoggedOutMessage
    {

    }
}
