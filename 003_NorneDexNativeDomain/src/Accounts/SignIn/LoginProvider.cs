namespace NorneDex.Native.Domain.Accounts.SignIn
{
    /// <summary>
    /// The external identity providers a user can sign in with.
    /// </summary>
    public enum LoginProvider
    {
        Microsoft,
        Google,
        Apple,
        AzureB2C,
    }
}
