/*
 * Immutable shadow description holding a radius, translation Z, elevation and colour, compared by
 * value. Create and the Default and Empty presets all go through the private constructor, which
 * rejects negative sizes.
 */
using System;

using Android.Graphics;

namespace cyrolin.Droid.Models
{
    struct VisualElementShadow
    {
        private VisualElementShadow(float radius, float translationZ, float elevation, Color color)
        {
            // Zero is allowed, so Empty passes. A call such as Create(-1, 0, 0, color) throws
            // ArgumentException.
            if (radius < 0) throw new ArgumentException($"Value for {nameof(radius)} cannot be negative");
            if (translationZ < 0) throw new ArgumentException($"Value for {nameof(translationZ)} cannot be negative");
            if (elevation < 0) throw new ArgumentException($"Value for {nameof(elevation)} cannot be negative");

            Radius = radius;
            TranslationZ = translationZ;
            Elevation = elevation;
            Color = color;
        }

        public float Radius { get; }

        public float TranslationZ { get; }

        public float Elevation { get; }

        public Color Color { get; }

        public override bool Equals(object obj)
        {
            if (obj is VisualElementShadow)
            {
                var visualElementShadow = (VisualElementShadow)obj;
                return AreEquals(this, visualElementShadow);
            }

            // Any argument that is not a shadow goes to the struct's inherited ValueType.Equals,
            // which returns false for null or for another type.
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Combines the four fields by multiplying the running hash by 397 and XORing in the
            // next field's hash. Because of this, the same values held in different fields give
            // different hashes.
            var hashCode = Radius.GetHashCode();
            hashCode = (hashCode * 397) ^ TranslationZ.GetHashCode();
            hashCode = (hashCode * 397) ^ Elevation.GetHashCode();
            hashCode = (hashCode * 397) ^ Color.GetHashCode();

            return hashCode;
        }

        public static bool operator ==(VisualElementShadow a, VisualElementShadow b)
        {
            return AreEquals(a, b);
        }

        public static bool operator !=(VisualElementShadow a, VisualElementShadow b)
        {
            return !AreEquals(a, b);
        }

        private static bool AreEquals(VisualElementShadow a, VisualElementShadow b)
        {
            return a.Radius == b.Radius
                && a.TranslationZ == b.TranslationZ
                && a.Elevation == b.Elevation
                && a.Color == b.Color;
        }

        public static VisualElementShadow Create(float radius, float translationZ, float elevation, Color color)
        {
            return new VisualElementShadow(radius, translationZ, elevation, color);
        }

        /// <summary>
        /// A new value is built on each access. Default has radius 10, translation Z 20 and
        /// elevation 5, and Empty has all sizes zero with a black colour.
        /// </summary>
        public static VisualElementShadow Default => new VisualElementShadow(10, 20, 5, Color.Rgb(32,36,47));

        public static VisualElementShadow Empty => new VisualElementShadow(0, 0, 0, Color.Black);
    }
}
