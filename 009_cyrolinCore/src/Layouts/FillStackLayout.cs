/*
 * Lays out the visible children in one horizontal row. They sit side by side at their measured
 * widths or, when they fit, are stretched to equal shares of the available width. LayoutCore
 * measures each visible child and stacks their rectangles left to right. OnMeasure and
 * LayoutChildren both call it and use the same Mode test to choose between the natural row and the
 * equal split.
 */
using NorneDex.Shared.DAL.Configuration.Model.App;
using System.Collections.Generic;
using System.Linq;
using cyrolin.Core.Helpers;
using Xamarin.Forms;

namespace cyrolin.Core.Layouts
{
    public class FillStackLayout
        : Layout<View>
    {
        #region Properties

        /// <summary>
        /// Defaults to MinWidth. Any change invalidates the measure, so OnMeasure and
        /// LayoutChildren run again with the new mode.
        /// </summary>
        public static readonly BindableProperty ModeProperty
            = BindableProperty.Create(
                "Mode",
                typeof(FillStackLayoutMode),
                typeof(FillStackLayout),
                FillStackLayoutMode.MinWidth,
                BindingMode.TwoWay,
                propertyChanged: (s, oldValue, newValue) =>
                {
                    ((FillStackLayout)s).InvalidateMeasure();
                }
            );
        public FillStackLayoutMode Mode
        {
            get => (FillStackLayoutMode)GetValue(ModeProperty);
            set => SetValue(ModeProperty, value);
        }

        #endregion

        #region Event handlers

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var visibleChildren = LayoutCore(widthConstraint, heightConstraint);
            if (visibleChildren.Count == 0)
            {
                return new SizeRequest(Size.Zero);
            }

            var desiredWidth = widthConstraint;
            // An infinite constraint would make the fill width infinite, so it is replaced by the
            // width LayoutHelper resolves for this layout.
            if (double.IsInfinity(desiredWidth))
            {
                desiredWidth = LayoutHelper.ResolveWidthConstraint(this);
            }

            // LayoutCore places the children end to end, so the largest Right is their summed
            // natural width and the tallest child sets the height.
            var width = visibleChildren.Select(r => r.Rect.Right).Max();
            var height = visibleChildren.Select(r => r.Rect.Bottom).Max();

            // && binds tighter than ||, so MaxWidth always reports the natural width and MinWidth
            // does so only when the children overflow. Example with children 80 and 120 wide:
            // against 300, MinWidth requests 300; against 150, it requests 200.
            if (Mode == FillStackLayoutMode.MaxWidth || Mode == FillStackLayoutMode.MinWidth && width > desiredWidth)
            {
                return new SizeRequest(new Size(width, height));
            }
            else
            {
                return new SizeRequest(new Size(desiredWidth, height));
            }
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            var visibleChildren = LayoutCore(width, height);
            if (visibleChildren.Count == 0)
            {
                return;
            }

            var desiredWidth = visibleChildren.Select(r => r.Rect.Right).Max();
            var desiredHeight = visibleChildren.Select(r => r.Rect.Bottom).Max();

            if (Mode == FillStackLayoutMode.MaxWidth || Mode == FillStackLayoutMode.MinWidth && desiredWidth > width)
            {
                foreach (var (view, rect) in visibleChildren)
                {
                    // In the natural row each child keeps its measured offset and width, is
                    // shifted by the layout origin and is stretched to the full height.
                    LayoutChildIntoBoundingRegion(view, new Rectangle(rect.X + x, rect.Y + y, rect.Width, height));
                }
            }
            else
            {
                // The equal split ignores the measured widths. A width of 300 across three
                // children gives each 100, placed at x, x+100 and x+200.
                var childWidth = width / visibleChildren.Count;
                for (var i = 0; i < visibleChildren.Count; i++)
                {
                    var (view, rect) = visibleChildren[i];
                    LayoutChildIntoBoundingRegion(view, new Rectangle((childWidth * i) + x, y, childWidth, height));
                }
            }
        }

        /// <summary>
        /// Each child is measured against the whole constraint, not the width left after earlier
        /// children. It gets y 0, and x advances by each measured width, margins included.
        /// </summary>
        private List<(View View, Rectangle Rect)> LayoutCore(double widthConstraint, double heightConstraint)
        {
            var x = 0d;
            List<(View, Rectangle)> childrenRects = new List<(View, Rectangle)>();

            foreach (var child in Children.Where(c => c.IsVisible))
            {
                var sizeRequest = child.Measure(widthConstraint, heightConstraint, MeasureFlags.IncludeMargins);
                var rect = new Rectangle(x, 0, sizeRequest.Request.Width, sizeRequest.Request.Height);

                childrenRects.Add((child, rect));
                x += sizeRequest.Request.Width;
            }

            return childrenRects;
        }

        #endregion
    }
}
