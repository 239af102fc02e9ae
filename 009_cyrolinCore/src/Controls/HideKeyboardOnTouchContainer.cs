/*
 * Hides the soft keyboard when the container is touched: Android uses the gesture library's Down
 * event to call the keyboard service, and other platforms attach a behavior instead.
 */
using MR.Gestures;
using NorneDex.Native.Domain;
using cyrolin.Core.Behaviors;
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    public class HideKeyboardOnTouchContainer : MR.Gestures.ContentView
    {
        public HideKeyboardOnTouchContainer()
        {
            if (Device.RuntimePlatform == Device.Android)
                Down += (s, e) => ServiceLocatorCore.KeyboardService.HideKeyboard();
            else
                Behaviors.Add(new HideKeyboardOnTouchBehavior());
        }
    }
}
