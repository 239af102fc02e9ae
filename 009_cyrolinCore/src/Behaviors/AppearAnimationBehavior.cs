using System;
using cyrolin.Core.Animations;
using Xamarin.Forms;

namespace cyrolin.Core.Behaviors
{
    /// <summary>
    /// Plays the Animation once on the view when the view first gets a size, i.e. when it is first
    /// shown. The view waits in the animation's starting state until then.
    /// </summary>
    public class AppearAnimationBehavior : Behavior<View>
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(ViewAnimation), typeof(AppearAnimationBehavior));

        public ViewAnimation Animation
        {
            get => (ViewAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            Animation?.Prepare(bindable);
            bindable.SizeChanged += OnSizeChanged;
        }

        protected override void OnDetachingFrom(View bindable)
        {
            bindable.SizeChanged -= OnSizeChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnSizeChanged(object sender, EventArgs e)
        {
            var view = (View)sender;
            if (view.Width <= 0 || view.Height <= 0)
            {
                return;
            }

            view.SizeChanged -= OnSizeChanged;
            Animation?.Animate(view);
        }
    }
}
