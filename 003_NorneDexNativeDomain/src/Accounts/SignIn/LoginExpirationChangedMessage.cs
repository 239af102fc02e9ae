namespace NorneDex.Native.Domain.Accounts.SignIn
{
    /// <summary>
    /// Message sent to subscribers, that login expiration has changed.
    /// </summary>
    public class LoginExpirationChangedMessage
    {

    }
}
