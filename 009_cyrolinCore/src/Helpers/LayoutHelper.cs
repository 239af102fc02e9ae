/*
 * Finds the space available to an element by walking up its parents. It sums layout padding and
 * view margins along the way and subtracts that sum from the size of the nearest ScrollView
 * ancestor. Both Resolve methods delegate to GetReferenceSize and return one of its dimensions.
 */
using System;
using Xamarin.Forms;
using cyrolin.Core.Layouts;

namespace cyrolin.Core.Helpers
{
    /// <summary>
    /// Resolves the size of the parent view taking relative sizes into account
    /// to deal with nested layouts.
    /// </summary>
    internal static class LayoutHelper
    {
        public static double ResolveWidthConstraint(Element element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            return GetReferenceSize(element).Width;
        }

        public static double ResolveHeightConstraint(Element element)
        {
            if (element == null)
            {
                throw new ArgumentNullException(nameof(element));
            }

            return GetReferenceSize(element).Height;
        }

        public static Size GetReferenceSize(Element element)
        {
            var initialElement = element ?? throw new ArgumentNullException(nameof(element));

            var offset = Size.Zero;
            while (element != null)
            {
                // count padding of layout container
                if (element is Layout layout)
                {
                    offset += new Size(layout.Padding.HorizontalThickness, layout.Padding.VerticalThickness);
                }

                // stop at ScrollView to deal with size overflows
                if (element is ScrollView scrollview)
                {
                    // Example: a ScrollView 400 wide with padding 10 per side, holding a view with
                    // margin 5 per side, gives 400 - 20 - 10 = 370. The ScrollView's own padding
                    // is counted because the Layout check runs first, but its margin is not.
                    var width = scrollview.Width - offset.Width;
                    var height = scrollview.Height - offset.Height;

                    return new Size(width, height);
                }

                // count margin of views
                if (element is View view)
                {
                    offset += new Size(view.Margin.HorizontalThickness, view.Margin.VerticalThickness);
                }

                element = element.Parent;
            }

            // workaround 
            if (initialElement is AppGroupLayout appGroupLayout)
            {
                // With no ScrollView ancestor, only a starting AppGroupLayout gets a size: its own
                // dimensions minus the offsets of every ancestor. Any other element gets 0 by 0.
                var width = appGroupLayout.Width - offset.Width;
                var height = appGroupLayout.Height - offset.Height;

                return new Size(width, height);
            }

            return new Size(0, 0);
        }
    }
}
