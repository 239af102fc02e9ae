using cyrolin.Core.Animations;
using Xamarin.Forms;

namespace cyrolin.Core.Behaviors
{
    /// <summary>
    /// Shows and hides the view through IsVisible: a view that becomes visible plays the
    /// AppearAnimation, a view that becomes hidden plays the DisappearAnimation before it is hidden.
    /// </summary>
    public class ViewVisibilityBehavior : BindableBehavior<View>
    {
        public static readonly BindableProperty IsVisibleProperty =
            BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(ViewVisibilityBehavior), true,
                propertyChanged: (s, oldValue, newValue) => ((ViewVisibilityBehavior)s).UpdateVisibility());

        public static readonly BindableProperty AppearAnimationProperty =
            BindableProperty.Create(nameof(AppearAnimation), typeof(ViewAnimation), typeof(ViewVisibilityBehavior));

        public static readonly BindableProperty DisappearAnimationProperty =
            BindableProperty.Create(nameof(DisappearAnimation), typeof(ViewAnimation), typeof(ViewVisibilityBehavior));

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        public ViewAnimation AppearAnimation
        {
            get => (ViewAnimation)GetValue(AppearAnimationProperty);
            set => SetValue(AppearAnimationProperty, value);
        }

        public ViewAnimation DisappearAnimation
        {
            get => (ViewAnimation)GetValue(DisappearAnimationProperty);
            set => SetValue(DisappearAnimationProperty, value);
        }

        /// <summary>
        /// The view takes the current visibility without animation.
        /// </summary>
        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.IsVisible = IsVisible;
        }

        private async void UpdateVisibility()
        {
            var view = AssociatedObject;
            if (view == null)
            {
                return;
            }

            if (IsVisible)
            {
                AppearAnimation?.Prepare(view);
                view.IsVisible = true;
                if (AppearAnimation != null)
                {
                    await AppearAnimation.AnimateAsync(view);
                }
            }
            else if (view.IsVisible)
            {
                if (DisappearAnimation != null)
                {
                    await DisappearAnimation.AnimateAsync(view);
                }

                // The value may have turned back while the animation ran.
                view.IsVisible = IsVisible;
            }
        }
    }
}
