/*
 * Arranges child views in rows of equal-width columns, with the column count derived from the
 * available width and a minimum column width. Children fill a row left to right, and a new row
 * starts when the row is full. A child flagged with the attached IsRowSpan property gets a
 * full-width row to itself. Measuring and arranging share one routine: OnMeasure runs it without
 * placing children to get the total height, and LayoutChildren runs it again to place them.
 * Changing any of the three width or spacing properties invalidates the measure so layout reruns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace cyrolin.Core.Layouts {
	public class WrapGridLayout : Layout<View> {
		public static readonly BindableProperty MinColumnWidthProperty = BindableProperty.Create(
			nameof(MinColumnWidth),
			typeof(double),
			typeof(WrapGridLayout),
			150.0,
			BindingMode.OneWay,
			propertyChanged: OnMinColumnWidthChanged
		);

		public double MinColumnWidth {
			get => (double)GetValue(MinColumnWidthProperty);
			set => SetValue(MinColumnWidthProperty, value);
		}

		public static readonly BindableProperty RowSpacingProperty = BindableProperty.Create(
			nameof(RowSpacing),
			typeof(double),
			typeof(WrapGridLayout),
			2.0,
			BindingMode.OneWay,
			propertyChanged: OnRowSpacingChanged
		);

		public double RowSpacing {
			get => (double)GetValue(RowSpacingProperty);
			set => SetValue(RowSpacingProperty, value);
		}

		public static readonly BindableProperty ColSpacingProperty = BindableProperty.Create(
			nameof(ColSpacing),
			typeof(double),
			typeof(WrapGridLayout),
			2.0,
			BindingMode.OneWay,
			propertyChanged: OnColSpacingChanged
		);

		public double ColSpacing {
			get => (double)GetValue(ColSpacingProperty);
			set => SetValue(ColSpacingProperty, value);
		}

		public static readonly BindableProperty IsRowSpanProperty = BindableProperty.CreateAttached(
			"IsRowSpan",
			typeof(bool),
			typeof(WrapGridLayout),
			false,
			BindingMode.OneWay,
			null,
			null,
			null,
			null
		);

		public static bool GetIsRowSpan(BindableObject obj) => (bool)obj.GetValue(IsRowSpanProperty);
		public static void SetIsRowSpan(BindableObject obj, bool value) => obj.SetValue(IsRowSpanProperty, value);

		private Size LayoutCore(double x, double y, double width, bool layout) {
			// A zero or negative width, or a non-positive minimum column width, reports zero
			// height and places nothing.
			if (width <= 0 || MinColumnWidth <= 0)
			{
				return new Size(width, 0);
			}

			// Example: width 500 with MinColumnWidth 150 floors 3.33 to 3 columns, while width 100
			// floors to 0, which is then clamped to 1.
			var columns = (int)Math.Floor(width / MinColumnWidth);

			if (columns <= 0)
			{
				columns = 1;
			}

			// Spacing goes only between columns, so width 500, 3 columns and ColSpacing 2 give
			// (500 - 4) / 3 = 165.33 per column.
			var columnWidth = (width - ColSpacing * (columns - 1)) / columns;

			var currentRow = new List<(View View, Size Size)>();

			var currentOffset = 0.0;

			// Flushes the buffered row, whose height is its tallest child's measured height. Row
			// spacing is added only before rows after the first, and every child in the row is
			// stretched to the row height.
			void finalizeRow() {
				if (currentRow.Count == 0) {
					return;
				}

				var rowHeight = currentRow.Max(t => t.Size.Height);

				if (currentOffset > 0)
				{
					currentOffset += RowSpacing;
				}

				if (layout) {
					for (var i = 0; i < currentRow.Count; i++)
					{
						var element = currentRow[i].View;

						if(GetIsRowSpan(element)) {
							// A spanning child covers the full width, and it is alone in its row
							// because the row is flushed both before and after it.
							LayoutChildIntoBoundingRegion(element, new Rectangle(x, y + currentOffset, width, rowHeight));
						} else {
							// The child's index within the row picks its column.
							LayoutChildIntoBoundingRegion(element, new Rectangle(x + i * (columnWidth + ColSpacing), y + currentOffset, columnWidth, rowHeight));
						}
					}
				}

				currentOffset += rowHeight;

				currentRow.Clear();
			}

			foreach (var child in Children) {
				var isRowSpan = GetIsRowSpan(child);

				if (isRowSpan) {
					// Flush any partly filled row first so the spanning child starts a fresh row.
					finalizeRow();
				}

				// The height is unbounded so each child reports its natural height at its column
				// or full width.
				var size = child.Measure(isRowSpan ? width : columnWidth, double.PositiveInfinity, MeasureFlags.IncludeMargins).Request;

				currentRow.Add((child, size));

				if (isRowSpan) {
					finalizeRow();
				}

				if (currentRow.Count >= columns) {
					finalizeRow();
				}
			}

			// Flush the trailing partial row, after which currentOffset holds the total height.
			finalizeRow();

			return new Size(width, currentOffset);
		}
		
		/// <summary>
		/// The height constraint is ignored, so the measured height comes entirely from the
		/// content.
		/// </summary>
		protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint) => new SizeRequest(LayoutCore(0, 0, widthConstraint, false));

		protected override void LayoutChildren(double x, double y, double width, double height) => LayoutCore(x, y, width, true);

		private static void OnMinColumnWidthChanged(BindableObject sender, object oldValue, object newValue) {
			((WrapGridLayout)sender).InvalidateMeasure();
		}

		private static void OnRowSpacingChanged(BindableObject sender, object oldValue, object newValue) {
			var layout = (WrapGridLayout)sender;
			
			layout.InvalidateMeasure();
		}

		private static void OnColSpacingChanged(BindableObject sender, object oldValue, object newValue) {
			var layout = (WrapGridLayout)sender;
			
			layout.InvalidateMeasure();
		}
	}
}
