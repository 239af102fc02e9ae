/*
 * Registers a pan handler on the view through GestureHandler. On each pan it walks up the view's
 * parents to the nearest AppContentPage and calls CollapseHeader on it.
 */
using System;
using cyrolin.Core.Effects;
using cyrolin.Core.Views.App;
using Xamarin.Forms;

namespace cyrolin.Core.Behaviors
{
    /// <summary>
    /// Collapses the header of the app page that holds the view as soon as the user pans (scrolls)
    /// the view, unless IsDisabled.
    /// </summary>
    public class CollapseHeaderBehavior : BindableBehavior<View>
    {
        public static readonly BindableProperty IsDisabledProperty =
            BindableProperty.Create(nameof(IsDisabled), typeof(bool), typeof(CollapseHeaderBehavior), false);

        /// <summary>
        /// Created once in the constructor, so the same delegate instance is passed to
        /// AddPanHandler and RemovePanHandler.
        /// </summary>
        private readonly Action _panHandler;

        public CollapseHeaderBehavior()
        {
            _panHandler = OnPanned;
        }

        public bool IsDisabled
        {
            get => (bool)GetValue(IsDisabledProperty);
            set => SetValue(IsDisabledProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            GestureHandler.AddPanHandler(bindable, _panHandler);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            GestureHandler.RemovePanHandler(bindable, _panHandler);
            base.OnDetachingFrom(bindable);
        }

        private void OnPanned()
        {
            // IsDisabled is read on every pan, so changing it takes effect at once. A pan with no
            // associated view is ignored.
            if (IsDisabled || AssociatedObject == null)
            {
                return;
            }

            for (var parent = AssociatedObject.Parent; parent != null; parent = parent.Parent)
            {
                // Only the nearest app page is collapsed; with no such ancestor, nothing happens.
                if (parent is AppContentPage page)
                {
                    page.CollapseHeader();
                    return;
                }
            }
        }
    }
}
