using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    /// <summary>
    /// Asks the platform to cut the view's shape out of what lies behind it; the platform effect
    /// registers under the app's resolution group as "InverseCutOutEffect".
    /// </summary>
    public class InverseCutOutEffect : RoutingEffect
    {
        public InverseCutOutEffect() : base($"{Effects.Effects.ResolutionGroup}.{nameof(InverseCutOutEffect)}")
        {
        }
    }
}
