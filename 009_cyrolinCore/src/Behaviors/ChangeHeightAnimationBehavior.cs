using cyrolin.Core.Animations;

namespace cyrolin.Core.Behaviors
{
    /// <summary>
    /// Plays the Animation on the view each time a new height is set on it with
    /// <see cref="ViewAnimatedProperties.SetHeightToAnimateTo"/>.
    /// </summary>
    public class ChangeHeightAnimationBehavior : ChangeLengthAnimationBehavior
    {
        public ChangeHeightAnimationBehavior() : base(ViewAnimatedProperties.HeightToAnimateToProperty)
        {
        }
    }
}
