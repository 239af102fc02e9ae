namespace NorneDex.Native.Domain.Accounts.SignIn
{
    /// <summary>
    /// Whether the user signed in or signed up.
    /// </summary>
    public enum LoginType
    {
        Login,
        SignUp,
    }
}
