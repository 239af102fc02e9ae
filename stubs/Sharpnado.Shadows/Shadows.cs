// Stands in for Sharpnado.Shadows' Shadows (namespace Sharpnado.Shades): a content view that casts
// shadows around its content, and Shade, one such shadow. The corner radius and shades are kept;
// nothing is drawn.
using System.Collections.Generic;
using Xamarin.Forms;

namespace Sharpnado.Shades
{
    public class Shadows : ContentView
    {
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(Shadows), 0d);

        public static readonly BindableProperty ShadesProperty =
            BindableProperty.Create(nameof(Shades), typeof(IEnumerable<Shade>), typeof(Shadows), null);

        /// <summary>
        /// The corner radius of the shadows' outline.
        /// </summary>
        public double CornerRadius
        {
            get => (double)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        /// <summary>
        /// The shadows cast; null or empty casts none.
        /// </summary>
        public IEnumerable<Shade> Shades
        {
            get => (IEnumerable<Shade>)GetValue(ShadesProperty);
            set => SetValue(ShadesProperty, value);
        }
    }

    /// <summary>
    /// One shadow of a <see cref="Shadows"/> view.
    /// </summary>
    public class Shade : BindableObject
    {
    }
}
