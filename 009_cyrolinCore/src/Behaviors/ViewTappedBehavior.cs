/*
 * Each behavior owns one TapGestureRecognizer, added to the view when attached and removed when
 * detached. A tap runs three steps in order on the associated view: the animation, the Tapped
 * event with the view as sender, and the command.
 */
using System;
using System.Windows.Input;
using cyrolin.Core.Animations;
using Xamarin.Forms;

namespace cyrolin.Core.Behaviors
{
    /// <summary>
    /// Makes a view tappable: a tap plays the Animation on the view, raises Tapped and runs the
    /// Command with the CommandParameter.
    /// </summary>
    public class ViewTappedBehavior : BindableBehavior<View>
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ViewTappedBehavior));

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ViewTappedBehavior));

        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(ViewAnimation), typeof(ViewTappedBehavior));

        private readonly TapGestureRecognizer _tapGestureRecognizer;

        public ViewTappedBehavior()
        {
            // The handler is wired once here. Attaching and detaching only move the recognizer in
            // and out of the view's collection.
            _tapGestureRecognizer = new TapGestureRecognizer();
            _tapGestureRecognizer.Tapped += OnTapped;
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public ViewAnimation Animation
        {
            get => (ViewAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        public event EventHandler Tapped;

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.GestureRecognizers.Add(_tapGestureRecognizer);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            bindable.GestureRecognizers.Remove(_tapGestureRecognizer);
            base.OnDetachingFrom(bindable);
        }

        /// <summary>
        /// The animation runs alongside the command; the command does not wait for it.
        /// </summary>
        private void OnTapped(object sender, EventArgs e)
        {
            var view = AssociatedObject;
            if (view == null)
            {
                // A tap that arrives when there is no associated view does nothing.
                return;
            }

            Animation?.Animate(view);

            // Tapped fires before the command, and its sender is the view, not the behavior.
            Tapped?.Invoke(view, EventArgs.Empty);

            // CommandParameter is read after the Tapped handlers run, so a handler that changes it
            // affects this tap. The local copy gives CanExecute and Execute the same value.
            var parameter = CommandParameter;
            if (Command != null && Command.CanExecute(parameter))
            {
                Command.Execute(parameter);
            }
        }
    }
}
