namespace NorneDex.Native.Application.ViewModels.Pages
{
    /// <summary>
    /// Why the login page is shown: a normal login, a new login of an account whose session expired
    /// (no account creation), or a login with the managed app config credentials that starts at once.
    /// </summary>
    public enum LoginMode
    {
        Default,
        ReAuthenticate,
        AutoLogin,
        Login = Default,
        User = Default,
        ReAuth = ReAuthenticate,
        ManagedAppConfig = AutoLogin
    }
}
