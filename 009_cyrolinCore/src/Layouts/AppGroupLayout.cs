namespace cyrolin.Core.Layouts
{
    using System.Collections.Generic;
    using System.Linq;
    using Helpers;
    using NorneDex.Shared.DAL.Configuration;
    using Xamarin.Forms;

    /// <summary>
    /// Provides an AppGroupLayout class to implement layout behavior.
    /// </summary>
    public class AppGroupLayout : AppLayout
    {
        /// <summary>
        /// Gets or sets the value of the space between columns.
        /// </summary>
        public double ColSpacing
        {
            get => (double)this.GetValue(ColSpacingProperty);
            set => this.SetValue(ColSpacingProperty, value);
        }

        /// <summary>
        /// Identifies the <see cref="ColSpacing"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ColSpacingProperty =
            BindableProperty.Create(
                nameof(ColSpacing),
                typeof(double),
                typeof(AppGroupLayout),
                0d,
                BindingMode.OneWay,
                propertyChanged: (s, oldValue, newValue) => ((AppGroupLayout)s).InvalidateMeasure());

        /// <summary>
        /// Lays out the elements by group structure.
        /// </summary>
        /// <param name="x">X coordinate.</param>
        /// <param name="y">Y coordinate .</param>
        /// <param name="widthConstraint">Width constraint.</param>
        /// <param name="heightConstraint">Height constraint.</param>
        /// <param name="layout">Chooses whether actual layout calculation is performed.</param>
        private Size LayoutCore(double x, double y, double widthConstraint, double heightConstraint, bool layout)
        {
            // Hidden children take neither width nor spacing.
            var childList = this.Children.Where(c => c.IsVisible).ToList();
            if (childList.Count == 0)
            {
                // With no visible children, both measure and layout report a zero size and nothing
                // is placed.
                return new Size(0, 0);
            }

            // get reference size from page for percentual layout
            var referenceSize = LayoutHelper.GetReferenceSize(this);

            var childSizeDictionary = new Dictionary<View, Size>();

            // children with statically calculated width
            foreach (var child in childList.Where(c => AppLayout.GetElementWidth(c).Type != ElementUnitType.Star))
            {
                // Fixed and percentage widths are measured first because star children share only
                // what they leave over.
                var childWidth = this.MeasureChildWidth(child, widthConstraint, heightConstraint, referenceSize.Width, 0);
                var childHeight = this.MeasureChildHeight(child, widthConstraint, heightConstraint, referenceSize.Height, 0);

                childSizeDictionary[child] = new Size(childWidth, childHeight);
            }

            // remaining width after calculating the static children
            var starLength = widthConstraint - childSizeDictionary.Values.Sum(s => s.Width) - this.ColSpacing * (childList.Count - 1);

            // Example: width 300, one fixed child of 100, two star children and spacing 10 leave a
            // star length of 300 - 100 - 20 = 180 to split among them.
            var starLengthDynamic = this.GetStarLength(childList.Select(c => AppLayout.GetElementWidth(c)), starLength);

            foreach (var child in childList.Where(c => AppLayout.GetElementWidth(c).Type == ElementUnitType.Star))
            {
                var childWidth = this.MeasureChildWidth(child, widthConstraint, heightConstraint, referenceSize.Width, starLengthDynamic);
                // Heights are measured with zero star length; only widths depend on the leftover
                // space.
                var childHeight = this.MeasureChildHeight(child, widthConstraint, heightConstraint, referenceSize.Height, 0);

                childSizeDictionary[child] = new Size(childWidth, childHeight);
            }

            // calculate the size of element cells and arrange the form
            var offsetX = 0d;

            foreach (var child in childList)
            {
                // Spacing is added only after a child has taken width, so a leading zero-width
                // child gets no gap.
                if (offsetX > 0)
                {
                    offsetX += this.ColSpacing;
                }

                var childSize = childSizeDictionary[child];

                // arrange children
                if (layout)
                {
                    // Every child is given the full height constraint, whatever height it
                    // measured.
                    LayoutChildIntoBoundingRegion(child, new Rectangle(x + offsetX, y, childSize.Width, heightConstraint));
                }

                offsetX += childSize.Width;
            }

            // The reported width is the sum of children and gaps; the height is that of the
            // tallest child.
            return new Size(offsetX, childSizeDictionary.Values.Max(s => s.Height));
        }

        /// <summary>
        /// Measures how much space the children require.
        /// </summary>
        /// <param name="widthConstraint">The maximum width available, can be infinity.</param>
        /// <param name="heightConstraint">The maximum height available, can be infinity.</param>
        /// <returns>Returns the preferred size.</returns>
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            return new SizeRequest(this.LayoutCore(0, 0, widthConstraint, heightConstraint, false));
        }

        /// <summary>
        /// Lays out the children on the screen.
        /// </summary>
        /// <param name="x">X coordinate.</param>
        /// <param name="y">Y coordinate .</param>
        /// <param name="width">Available width for children.</param>
        /// <param name="height">Available height for children.</param>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            this.LayoutCore(x, y, width, height, true);
        }
    }
}
