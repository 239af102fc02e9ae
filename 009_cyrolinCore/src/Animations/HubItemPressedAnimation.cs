namespace cyrolin.Core.Animations
{
    /// <summary>
    /// The press of a hub item or tile: the view shrinks a little and springs back.
    /// </summary>
    public class HubItemPressedAnimation : ViewAnimation
    {
        public HubItemPressedAnimation()
            : base(null, Pulse(0.95, 100))
        {
        }
    }
}
