using cyrolin.Core.Effects;
using Xamarin.Forms;

namespace cyrolin.Core.Layouts
{
    /// <summary>
    /// Adds a shadow to each child of its grid container.
    /// On UWP the child is wrapped in another box-view, on all other platforms the shadow-effect is added.
    /// All shadow-effect properties must be set before the element is added to the layout!
    /// </summary>
    public class DropShadowContainer : Grid
    {
        public DropShadowContainer()
        {
            if (Device.RuntimePlatform == Device.UWP)
            {
                // On UWP only this wrapper carries the shadow. Children added to the grid later
                // get no effect from this constructor.
                var boxView = new ContentView();

                this.Children.Add(boxView);

                // move content into contentView -> added to effect !
                ViewEffects.SetDropShadow(boxView, true);
            }
            else
            {
                // Every child added afterwards gets the shadow when it is added. Its effect
                // properties must already be set by then.
                this.ChildAdded += (s, e) =>
                {
                    ViewEffects.SetDropShadow(e.Element, true);
                };
            }
        }
    }
}
