/*
 * Adds a touch handler to the view through GestureHandler for as long as the behavior is attached.
 */
using System;
using cyrolin.Core.Effects;
using NorneDex.Native.Domain;
using Xamarin.Forms;

namespace cyrolin.Core.Behaviors
{
    /// <summary>
    /// Hides the on-screen keyboard when the view is touched.
    /// </summary>
    public class HideKeyboardOnTouchBehavior : Behavior<View>
    {
        /// <summary>
        /// One instance serves both add and remove. The keyboard service is looked up at each
        /// touch, not when the behavior is built.
        /// </summary>
        private readonly Action _touchHandler = () => ServiceLocatorCore.KeyboardService.HideKeyboard();

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            GestureHandler.AddTouchHandler(bindable, _touchHandler);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            GestureHandler.RemoveTouchHandler(bindable, _touchHandler);
            base.OnDetachingFrom(bindable);
        }
    }
}
