namespace NorneDex.Native.Domain.Accounts.SignIn
{
    /// <summary>
    /// Message sent to subscribers, that the user has logged into the application.
    /// </summary>
    public class LoggedInMessage
    {

    }
}
