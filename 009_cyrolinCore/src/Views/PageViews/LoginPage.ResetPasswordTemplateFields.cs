/*
 * Gives the nested reset-password template two internal fields: an object array and a LoginPage
 * reference.
 */
namespace cyrolin.Core.Views.PageViews
{
    using Xamarin.Forms;

    public partial class LoginPage : ContentView
    {
        private sealed partial class ResetPasswordTemplate
        {
            internal object[] parentValues;

            internal LoginPage root;
        }
    }
}
