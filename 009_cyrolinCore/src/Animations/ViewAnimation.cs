using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace cyrolin.Core.Animations
{
    /// <summary>
    /// An animation that can be played on any view: Prepare puts the view into its starting state,
    /// AnimateAsync plays the animation through the Xamarin.Forms view animations. The shared
    /// animations of the app are the static members.
    /// </summary>
    public class ViewAnimation
    {
        /// <summary>
        /// A short press: the view shrinks a little and springs back.
        /// </summary>
        public static readonly ViewAnimation HubItemPressed = new HubItemPressedAnimation();

        /// <summary>
        /// A tile fades in while it grows to its full size.
        /// </summary>
        public static readonly ViewAnimation HubItemAppear = new ViewAnimation(
            view =>
            {
                view.Opacity = 0;
                view.Scale = 0.8;
            },
            view => Task.WhenAll(
                view.FadeTo(1, 250, Easing.CubicOut),
                view.ScaleTo(1, 250, Easing.CubicOut)));

        /// <summary>
        /// An element fades in.
        /// </summary>
        public static readonly ViewAnimation ElementAppear = new ViewAnimation(
            view => view.Opacity = 0,
            view => view.FadeTo(1, 400, Easing.CubicOut));

        /// <summary>
        /// An editor whose value was changed from elsewhere pulses once.
        /// </summary>
        public static readonly ViewAnimation EditorChanged = new ViewAnimation(
            null,
            Pulse(1.05, 150));

        /// <summary>
        /// A function button is pressed: it shrinks and springs back.
        /// </summary>
        public static readonly ViewAnimation FunctionButtonPressed = new ViewAnimation(
            null,
            Pulse(0.9, 100));

        /// <summary>
        /// A function button grows from nothing to its full size.
        /// </summary>
        public static readonly ViewAnimation FunctionButtonAppear = new ViewAnimation(
            view => view.Scale = 0,
            view => view.ScaleTo(1, 250, Easing.SpringOut));

        /// <summary>
        /// A function button shrinks to nothing.
        /// </summary>
        public static readonly ViewAnimation FunctionButtonDisappear = new ViewAnimation(
            null,
            view => view.ScaleTo(0, 250, Easing.CubicIn));

        /// <summary>
        /// The view's width request moves from its current width to the width set with
        /// <see cref="ViewAnimatedProperties.SetWidthToAnimateTo"/>.
        /// </summary>
        public static readonly ViewAnimation ChangeWidth = new ViewAnimation(
            null,
            view => AnimateLength(view, nameof(ChangeWidth), view.Width, ViewAnimatedProperties.GetWidthToAnimateTo(view), value => view.WidthRequest = value));

        /// <summary>
        /// The view's height request moves from its current height to the height set with
        /// <see cref="ViewAnimatedProperties.SetHeightToAnimateTo"/>.
        /// </summary>
        public static readonly ViewAnimation ChangeHeight = new ViewAnimation(
            null,
            view => AnimateLength(view, nameof(ChangeHeight), view.Height, ViewAnimatedProperties.GetHeightToAnimateTo(view), value => view.HeightRequest = value));

        /// <summary>
        /// The evaluation popup slides in from below while it fades in.
        /// </summary>
        public static readonly ViewAnimation EvaluationPopupAppear = new ViewAnimation(
            null,
            view =>
            {
                view.Opacity = 0;
                view.TranslationY = 100;
                return Task.WhenAll(
                    view.FadeTo(1, 400, Easing.CubicOut),
                    view.TranslateTo(0, 0, 400, Easing.CubicOut));
            });

        /// <summary>
        /// The evaluation popup slides down while it fades out.
        /// </summary>
        public static readonly ViewAnimation EvaluationPopupDisappear = new ViewAnimation(
            null,
            view => Task.WhenAll(
                view.FadeTo(0, 400, Easing.CubicIn),
                view.TranslateTo(0, 100, 400, Easing.CubicIn)));

        private readonly Action<View> _prepare;
        private readonly Func<View, Task> _animate;

        protected ViewAnimation(Action<View> prepare, Func<View, Task> animate)
        {
            _prepare = prepare;
            _animate = animate ?? throw new ArgumentNullException(nameof(animate));
        }

        /// <summary>
        /// Puts the view into the state the animation starts from, before it is shown.
        /// </summary>
        public void Prepare(View view)
        {
            _prepare?.Invoke(view);
        }

        /// <summary>
        /// Plays the animation without waiting for it.
        /// </summary>
        public async void Animate(View view)
        {
            await AnimateAsync(view);
        }

        /// <summary>
        /// Plays the animation; the task ends with it.
        /// </summary>
        public Task AnimateAsync(View view)
        {
            return _animate(view);
        }

        /// <summary>
        /// Moves a length of the view from <paramref name="from"/> to <paramref name="to"/>. A view
        /// that has no size yet takes the new length at once.
        /// </summary>
        private static Task AnimateLength(View view, string name, double from, double to, Action<double> setLength)
        {
            if (from < 0)
            {
                setLength(to);
                return Task.CompletedTask;
            }

            var completion = new TaskCompletionSource<bool>();
            new Animation(setLength, from, to, Easing.CubicInOut)
                .Commit(view, name, length: 250, finished: (value, cancelled) => completion.SetResult(cancelled));
            return completion.Task;
        }

        /// <summary>
        /// The view scales to the given size and springs back, each way in the given milliseconds.
        /// </summary>
        protected static Func<View, Task> Pulse(double scale, uint length)
        {
            return async view =>
            {
                await view.ScaleTo(scale, length, Easing.CubicOut);
                await view.ScaleTo(1, length, Easing.CubicIn);
            };
        }
    }
}
