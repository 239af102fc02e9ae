using System.ComponentModel;
using cyrolin.Core.Animations;
using Xamarin.Forms;

namespace cyrolin.Core.Behaviors
{
    /// <summary>
    /// Plays the Animation on the view each time a new value of the attached length property is set on it.
    /// </summary>
    public abstract class ChangeLengthAnimationBehavior : Behavior<View>
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(ViewAnimation), typeof(ChangeLengthAnimationBehavior));

        private readonly BindableProperty _lengthToAnimateToProperty;

        protected ChangeLengthAnimationBehavior(BindableProperty lengthToAnimateToProperty)
        {
            _lengthToAnimateToProperty = lengthToAnimateToProperty;
        }

        public ViewAnimation Animation
        {
            get => (ViewAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.PropertyChanged += OnPropertyChanged;
        }

        protected override void OnDetachingFrom(View bindable)
        {
            bindable.PropertyChanged -= OnPropertyChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == _lengthToAnimateToProperty.PropertyName)
            {
                Animation?.Animate((View)sender);
            }
        }
    }
}
