/*
 * Gives a custom layout's children attached ElementWidth and ElementHeight lengths, which default
 * to Auto or can be Absolute, Percent or Star, and provides the sizing arithmetic that subclasses
 * call while measuring. A subclass first gets the size of one star from GetStarLength, using its
 * children's lengths and the available space. It then passes that size to MeasureChildWidth or
 * MeasureChildHeight for each child. Widths are only converted from their length, while heights
 * also add margins and apply measured minimums and per-element floors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Domain;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;
using NorneDex.Shared.DAL.Configuration;
using cyrolin.Core.Legacy.FormEditors;
using cyrolin.Core.ViewModels.Elements;
using Xamarin.Forms;
using ElementWrapper = cyrolin.Core.Legacy.FormEditors.ElementWrapper;

namespace cyrolin.Core.Layouts
{
    public abstract class AppLayout : Layout<View>
    {
        /// <summary>
        /// The default Auto means the width is taken from the child's own Measure result.
        /// </summary>
        public static readonly BindableProperty ElementWidthProperty = BindableProperty.CreateAttached(
            "ElementWidth",
            typeof(ElementLength),
            typeof(AppLayout),
            ElementLength.Auto);

        public static readonly BindableProperty ElementHeightProperty = BindableProperty.CreateAttached(
            "ElementHeight",
            typeof(ElementLength),
            typeof(AppLayout),
            ElementLength.Auto);

        /// <summary>
        /// When true, Absolute and Percent heights skip the measured-height floor and keep their
        /// declared size.
        /// </summary>
        public static readonly BindableProperty DisableMinHeightProperty = BindableProperty.Create(
            nameof(DisableMinHeight),
            typeof(bool),
            typeof(AppLayout),
            false);

        public static ElementLength GetElementWidth(BindableObject obj)
        {
            return (ElementLength)obj.GetValue(ElementWidthProperty);
        }

        public static void SetElementWidth(BindableObject obj, ElementLength value)
        {
            obj.SetValue(ElementWidthProperty, value);
        }

        public static ElementLength GetElementHeight(BindableObject obj)
        {
            return (ElementLength)obj.GetValue(ElementHeightProperty);
        }

        public static void SetElementHeight(BindableObject obj, ElementLength value)
        {
            obj.SetValue(ElementHeightProperty, value);
        }

        public bool DisableMinHeight
        {
            get => (bool)GetValue(DisableMinHeightProperty);
            set => SetValue(DisableMinHeightProperty, value);
        }

        /// <summary>
        /// Returns the length for a single Star (*)
        /// </summary>
        /// <param name="lengths">Relevant lenghts like Width or Height</param>
        /// <param name="lengthConstraint">Width or height constraint</param>
        protected double GetStarLength(IEnumerable<ElementLength> lengths, double lengthConstraint)
        {
            if (lengths == null)
            {
                throw new ArgumentNullException(nameof(lengths));
            }

            // With unbounded space star lengths cannot be shared out, so each star is worth 0.
            if (double.IsInfinity(lengthConstraint))
            {
                return 0;
            }

            // For example, children sized 1* and 2* in a 300 constraint give starSum 3 and 100 per
            // star. Absolute, Percent and Auto lengths are ignored here.
            double starSum = lengths.Where(c => c.Type == ElementUnitType.Star).Sum(c => c.Value);

            // This also covers the case with no Star children and avoids a division by zero.
            if (starSum <= 0)
            {
                return 0;
            }

            return lengthConstraint / starSum;
        }

        protected double MeasureChildWidth(View child, double widthConstraint, double heightConstraint, double referenceWidth, double starWidth)
        {
            var width = GetElementWidth(child);
            // For example, Percent 25 with referenceWidth 400 gives 100, and 2* with starWidth 100
            // gives 200. Only Auto measures the child, including its margins.
            switch (width.Type)
            {
                case ElementUnitType.Absolute:
                    return width.Value;
                case ElementUnitType.Percent:
                    return width.Value / 100 * referenceWidth;
                case ElementUnitType.Star:
                    return width.Value * starWidth;
                default:
                    return child.Measure(widthConstraint, heightConstraint, MeasureFlags.IncludeMargins).Request.Width;
            }
        }

        protected double MeasureChildHeight(
            View child,
            double widthConstraint,
            double heightConstraint,
            double referenceHeight,
            double starHeight)
        {
            var height = GetElementHeight(child);
            double size;
            switch (height.Type)
            {
                case ElementUnitType.Absolute:
                    size = height.Value;
                    break;
                case ElementUnitType.Percent:
                    size = height.Value / 100 * referenceHeight;
                    break;
                case ElementUnitType.Star:
                    size = height.Value * starHeight;
                    break;
                default:
                    // Auto starts at 0, so the measured height below decides the size.
                    size = 0;
                    break;
            }

            // Absolute and Percent heights use the measured height as a lower bound unless
            // DisableMinHeight is set. Star heights never do.
            var minHeight = !this.DisableMinHeight && height.Type != ElementUnitType.Star;

            // The margin is added to the declared size only for ElementWrapper children. Measured
            // heights already include margins through MeasureFlags.IncludeMargins.
            if (((child as ElementWrapper)?.ViewModel.Margin is { } margin))
            {
                size += margin.VerticalThickness;
            }

            // Necessary because of https://github.com/xamarin/Xamarin.Forms/issues/3223
            if (height.Type == ElementUnitType.Auto | minHeight)
            {
                // This is reached for Auto heights and for heights with the minimum applied.
                var measuredHeight = child
                    .Measure(widthConstraint, heightConstraint, MeasureFlags.IncludeMargins)
                    .Request.Height;

                // On Android, measured heights above 10000 are reported as an InvalidChartHeight
                // event and replaced with 300.
                if (Device.RuntimePlatform == Device.Android && measuredHeight > 10000d) // code smell
                {
                    ServiceLocatorCore.TelemetryService.TrackEvent(new InvalidChartHeight
                    {
                        MeasuredHeight = measuredHeight
                    });
                    
                    measuredHeight = 300;
                }

                // Padding is added before the LayoutMinHeight floor, so the floor applies to the
                // padded value. For example, measured 80 plus padding 10 with a minimum of 120
                // gives 120. Chart elements are raised to at least 300.
                if (child is ElementWrapper wrapper)
                {
                    var element = wrapper.ViewModel;
                    if (element.LayoutPadding.HasValue)
                    {
                        measuredHeight += element.LayoutPadding.Value;
                    }

                    if (element.LayoutMinHeight.HasValue)
                    {
                        measuredHeight = Math.Max(measuredHeight, element.LayoutMinHeight.Value);
                    }

                    if (element is ChartElementViewModel)
                    {
                        measuredHeight = Math.Max(measuredHeight, 300);
                    }
                }
                
                // For example, Absolute 100 with a margin of 10 gives 110, and a measured height
                // of 150 then wins.
                size = Math.Max(size, measuredHeight);
            }

            // Placeholders are raised to at least 120 for every length type, including Star. This
            // happens after every other adjustment.
            if ((child as ElementWrapper)?.ViewModel is PlaceholderViewModel)
                size = size < 120 ? 120 : size;

            return size;
        }
    }
}
