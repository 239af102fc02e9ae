/*
 * Hides the soft keyboard for the main activity's window.
 */
using Android.Content;
using Android.Views.InputMethods;
using NorneDex.Native.Infrastructure;

namespace cyrolin.Droid.Services
{
    internal class KeyboardService : KeyboardServiceBase
    {
        /// <inheritdoc />
        public override void HideKeyboard()
        {
            var inputMethodManager = (InputMethodManager)MainActivity.Instance.GetSystemService(Context.InputMethodService);
            // The decor view's token identifies the whole window, so the keyboard closes no matter
            // which view inside it holds focus.
            inputMethodManager.HideSoftInputFromWindow(MainActivity.Instance.Window.DecorView.WindowToken, HideSoftInputFlags.None);
        }
    }
}
