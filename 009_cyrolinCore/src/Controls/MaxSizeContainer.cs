/*
 * Wraps one content view and caps its measured size. Changing either max property invalidates
 * measurement, and OnSizeRequest clamps both the requested and minimum sizes that the base layout
 * reports. A negative max, such as the default -1, leaves that dimension unclamped.
 */
using System;
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{

    public class MaxSizeContainer : ContentView
    {
        public static readonly BindableProperty MaxWidthProperty =
            BindableProperty.Create("MaxWidth", typeof(double), typeof(MaxSizeContainer), -1.0d, BindingMode.OneWay,
                null, (s, oldValue, newValue) => { ((MaxSizeContainer) s).InvalidateMeasure(); }
            );

        public static readonly BindableProperty MaxHeightProperty =
            BindableProperty.Create("MaxHeight", typeof(double), typeof(MaxSizeContainer), -1.0d, BindingMode.OneWay,
                null, (s, oldValue, newValue) => { ((MaxSizeContainer) s).InvalidateMeasure(); }
            );

        public double MaxWidth {
            get => (double) GetValue(MaxWidthProperty);
            set => SetValue(MaxWidthProperty, value);
        }

        public double MaxHeight {
            get => (double) GetValue(MaxHeightProperty);
            set => SetValue(MaxHeightProperty, value);
        }

        private Size GetSize(Size size) {
            var width = size.Width;
            var height = size.Height;
            // Zero is a real cap, so MaxWidth 0 yields width 0. For example, a base width of 500
            // with MaxWidth 300 gives 300.
            if (MaxWidth >= 0) width = Math.Min(width, MaxWidth);
            if (MaxHeight >= 0) height = Math.Min(height, MaxHeight);
            return new Size(width, height);
        }

        protected override SizeRequest OnSizeRequest(double widthConstraint, double heightConstraint) {
            // The base measure runs with the unclamped constraints, and only its result is
            // clamped.
            var s = base.OnSizeRequest(widthConstraint, heightConstraint);
            return new SizeRequest(GetSize(s.Request), GetSize(s.Minimum));
        }
    }
}
