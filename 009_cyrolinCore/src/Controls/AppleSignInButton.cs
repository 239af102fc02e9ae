using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    /// <summary>
    /// The "Sign in with Apple" button. It brings its own caption; the page styles it like its
    /// other login buttons and binds Button.Command.
    /// </summary>
    public class AppleSignInButton : Button
    {
        public AppleSignInButton()
        {
            Text = "Sign in with Apple";
        }
    }
}
