/*
 * A layout that requests exactly the space it is offered, ignoring its children's sizes, and
 * places every child over the same full rectangle.
 */
using Xamarin.Forms;

namespace cyrolin.Core.Layouts
{
    public class NoExpandLayout : Layout<View>
    {
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            // infinity size constraint is sometimes given by measuring engine -> cap at 0 
            widthConstraint = double.IsInfinity(widthConstraint) ? 0 : widthConstraint;
            heightConstraint = double.IsInfinity(heightConstraint) ? 0 : heightConstraint;

            return new SizeRequest(new Size(widthConstraint, heightConstraint));
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            foreach (var child in Children)
            {
                // Every child gets the same bounds, so children overlap, with later ones drawn
                // over earlier ones.
                LayoutChildIntoBoundingRegion(child, new Rectangle(x, y, width, height));
            }
        }
    }
}
