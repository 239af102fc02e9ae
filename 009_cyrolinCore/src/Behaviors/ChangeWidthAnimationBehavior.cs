using cyrolin.Core.Animations;

namespace cyrolin.Core.Behaviors
{
    /// <summary>
    /// Plays the Animation on the view each time a new width is set on it with
    /// <see cref="ViewAnimatedProperties.SetWidthToAnimateTo"/>.
    /// </summary>
    public class ChangeWidthAnimationBehavior : ChangeLengthAnimationBehavior
    {
        public ChangeWidthAnimationBehavior() : base(ViewAnimatedProperties.WidthToAnimateToProperty)
        {
        }
    }
}
