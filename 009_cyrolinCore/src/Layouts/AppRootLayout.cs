namespace cyrolin.Core.Layouts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Helpers;
    using NorneDex.Shared.DAL.Configuration;
    using Xamarin.Forms;

    /// <summary>
    /// The root layout of an app page: the elements stand one below the other in columns of equal
    /// width (the attached Column, 0 by default), sized by their ElementWidth and ElementHeight.
    /// </summary>
    public class AppRootLayout : AppLayout
    {
        /// <summary>
        /// Identifies the attached column of a child.
        /// </summary>
        public static readonly BindableProperty ColumnProperty = BindableProperty.CreateAttached(
            "Column",
            typeof(int),
            typeof(AppRootLayout),
            0);

        /// <summary>
        /// Identifies the <see cref="RowSpacing"/> bindable property.
        /// </summary>
        public static readonly BindableProperty RowSpacingProperty =
            BindableProperty.Create(
                nameof(RowSpacing),
                typeof(double),
                typeof(AppRootLayout),
                0d,
                BindingMode.OneWay,
                propertyChanged: (s, oldValue, newValue) => ((AppRootLayout)s).InvalidateMeasure());

        /// <summary>
        /// Identifies the <see cref="ColSpacing"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ColSpacingProperty =
            BindableProperty.Create(
                nameof(ColSpacing),
                typeof(double),
                typeof(AppRootLayout),
                0d,
                BindingMode.OneWay,
                propertyChanged: (s, oldValue, newValue) => ((AppRootLayout)s).InvalidateMeasure());

        public static int GetColumn(BindableObject obj)
        {
            return (int)obj.GetValue(ColumnProperty);
        }

        public static void SetColumn(BindableObject obj, int value)
        {
            obj.SetValue(ColumnProperty, value);
        }

        /// <summary>
        /// Gets or sets the value of the space between the elements of a column.
        /// </summary>
        public double RowSpacing
        {
            get => (double)this.GetValue(RowSpacingProperty);
            set => this.SetValue(RowSpacingProperty, value);
        }

        /// <summary>
        /// Gets or sets the value of the space between columns.
        /// </summary>
        public double ColSpacing
        {
            get => (double)this.GetValue(ColSpacingProperty);
            set => this.SetValue(ColSpacingProperty, value);
        }

        /// <summary>
        /// Lays out the elements column by column.
        /// </summary>
        /// <param name="x">X coordinate.</param>
        /// <param name="y">Y coordinate.</param>
        /// <param name="widthConstraint">Width constraint.</param>
        /// <param name="heightConstraint">Height constraint.</param>
        /// <param name="layout">Chooses whether actual layout calculation is performed.</param>
        private Size LayoutCore(double x, double y, double widthConstraint, double heightConstraint, bool layout)
        {
            var childList = this.Children.Where(c => c.IsVisible).ToList();
            if (childList.Count == 0)
            {
                return new Size(0, 0);
            }

            // get reference size from page for percentual layout
            var referenceSize = LayoutHelper.GetReferenceSize(this);

            var columnCount = childList.Max(c => GetColumn(c)) + 1;
            var columnWidth = (widthConstraint - this.ColSpacing * (columnCount - 1)) / columnCount;

            var width = 0d;
            var height = 0d;

            foreach (var column in childList.GroupBy(c => GetColumn(c)))
            {
                var columnChildren = column.ToList();
                var childSizeDictionary = new Dictionary<View, Size>();

                Size MeasureChild(View child, double starHeight)
                {
                    var starWidth = this.GetStarLength(new[] { AppLayout.GetElementWidth(child) }, columnWidth);
                    var childWidth = this.MeasureChildWidth(child, columnWidth, heightConstraint, referenceSize.Width, starWidth);
                    var childHeight = this.MeasureChildHeight(child, columnWidth, heightConstraint, referenceSize.Height, starHeight);
                    return new Size(childWidth, childHeight);
                }

                // children with statically calculated height
                foreach (var child in columnChildren.Where(c => AppLayout.GetElementHeight(c).Type != ElementUnitType.Star))
                {
                    childSizeDictionary[child] = MeasureChild(child, 0);
                }

                // star children share the height the others and the spacing leave over
                var starLength = heightConstraint - childSizeDictionary.Values.Sum(s => s.Height) - this.RowSpacing * (columnChildren.Count - 1);
                var starLengthDynamic = this.GetStarLength(columnChildren.Select(c => AppLayout.GetElementHeight(c)), starLength);

                foreach (var child in columnChildren.Where(c => AppLayout.GetElementHeight(c).Type == ElementUnitType.Star))
                {
                    childSizeDictionary[child] = MeasureChild(child, starLengthDynamic);
                }

                var offsetX = column.Key * (columnWidth + this.ColSpacing);
                var offsetY = 0d;

                foreach (var child in columnChildren)
                {
                    if (offsetY > 0)
                    {
                        offsetY += this.RowSpacing;
                    }

                    var childSize = childSizeDictionary[child];

                    // arrange children
                    if (layout)
                    {
                        LayoutChildIntoBoundingRegion(child, new Rectangle(x + offsetX, y + offsetY, childSize.Width, childSize.Height));
                    }

                    offsetY += childSize.Height;
                }

                width = Math.Max(width, offsetX + childSizeDictionary.Values.Max(s => s.Width));
                height = Math.Max(height, offsetY);
            }

            return new Size(width, height);
        }

        /// <summary>
        /// Measures how much space the children and the padding require.
        /// </summary>
        /// <param name="widthConstraint">The maximum width available, can be infinity.</param>
        /// <param name="heightConstraint">The maximum height available, can be infinity.</param>
        /// <returns>Returns the preferred size.</returns>
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var size = this.LayoutCore(0, 0, widthConstraint - this.Padding.HorizontalThickness, heightConstraint - this.Padding.VerticalThickness, false);
            return new SizeRequest(new Size(size.Width + this.Padding.HorizontalThickness, size.Height + this.Padding.VerticalThickness));
        }

        /// <summary>
        /// Lays out the children on the screen.
        /// </summary>
        /// <param name="x">X coordinate.</param>
        /// <param name="y">Y coordinate.</param>
        /// <param name="width">Available width for children.</param>
        /// <param name="height">Available height for children.</param>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            this.LayoutCore(x, y, width, height, true);
        }
    }
}
