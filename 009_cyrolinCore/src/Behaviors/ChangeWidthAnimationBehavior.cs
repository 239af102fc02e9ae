/*
 * Plays the bound Animation whenever its view reports a change to the WidthToAnimateTo attached
 * property, which it finds by comparing property names in PropertyChanged.
 */
using System.ComponentModel;
using cyrolin.Core.Animations;
using Xamarin.Forms;

namespace cyrolin.Core.Behaviors
{
    /// <summary>
    /// Plays the Animation on the view each time a new width is set on it with
    /// <see cref="ViewAnimatedProperties.SetWidthToAnimateTo"/>.
    /// </summary>
    public class ChangeWidthAnimationBehavior : Behavior<View>
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(ViewAnimation), typeof(ChangeWidthAnimationBehavior));

        public ViewAnimation Animation
        {
            get => (ViewAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            // Subscribing here and unsubscribing in OnDetachingFrom limits the handler to the time
            // the behavior is attached.
            bindable.PropertyChanged += OnPropertyChanged;
        }

        protected override void OnDetachingFrom(View bindable)
        {
            bindable.PropertyChanged -= OnPropertyChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == ViewAnimatedProperties.WidthToAnimateToProperty.PropertyName)
            {
                // Runs synchronously within the call that set the width, and a null Animation
                // skips it. The cast holds because the handler is only added to the attached view.
                Animation?.Animate((View)sender);
            }
        }
    }
}
