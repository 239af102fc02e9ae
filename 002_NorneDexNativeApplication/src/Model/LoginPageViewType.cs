/*
 * ResetPassword shares PasswordForgotten's value, so the two are indistinguishable at run time.
 */
namespace NorneDex.Native.Application.Model
{
    public enum LoginPageViewType
    {
        Login,
        CreateAccount,
        PasswordForgotten,
        ResetPassword = PasswordForgotten
    }
}
