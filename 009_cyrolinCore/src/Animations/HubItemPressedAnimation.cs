using Xamarin.Forms;

namespace cyrolin.Core.Animations
{
    /// <summary>
    /// The press of a hub item or tile: the view shrinks a little and springs back.
    /// </summary>
    public class HubItemPressedAnimation : ViewAnimation
    {
        public HubItemPressedAnimation()
            : base(
                null,
                async view =>
                {
                    await view.ScaleTo(0.95, 100, Easing.CubicOut);
                    await view.ScaleTo(1, 100, Easing.CubicIn);
                })
        {
        }
    }
}
