using System;
using System.Globalization;

namespace NorneDex.Shared.DAL.Configuration
{
    /// <summary>
    /// An RGBA colour of a configured element, each channel 0 to 255.
    /// </summary>
    public struct ElementColor
    {
        public static readonly ElementColor White = FromRgba(255, 255, 255, 255);
        public static readonly ElementColor Black = FromRgba(0, 0, 0, 255);
        public static readonly ElementColor Red = FromRgba(255, 0, 0, 255);
        public static readonly ElementColor Blue = FromRgba(0, 0, 255, 255);
        public static readonly ElementColor Gray = FromRgba(128, 128, 128, 255);
        public static readonly ElementColor Silver = FromRgba(192, 192, 192, 255);

        /// <summary>
        /// Fully transparent white, so it differs from the default value (transparent black).
        /// </summary>
        public static readonly ElementColor Transparent = FromRgba(255, 255, 255, 0);

        private ElementColor(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }

        public byte A { get; }

        public static ElementColor FromRgba(int r, int g, int b, int a)
        {
            return new ElementColor((byte)r, (byte)g, (byte)b, (byte)a);
        }

        /// <summary>
        /// Reads "#RRGGBB" or "#AARRGGBB" (alpha first); the '#' may be left out.
        /// </summary>
        public static ElementColor FromHex(string hex)
        {
            if (!TryFromHex(hex, out var color))
                throw new FormatException($"'{hex}' is not a hex colour.");

            return color;
        }

        internal static bool TryFromHex(string hex, out ElementColor color)
        {
            color = default;
            var digits = hex?.Trim().TrimStart('#');
            if (digits == null || (digits.Length != 6 && digits.Length != 8)
                || !uint.TryParse(digits, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out var value))
                return false;

            var alpha = digits.Length == 8 ? (byte)(value >> 24) : (byte)255;
            color = new ElementColor((byte)(value >> 16), (byte)(value >> 8), (byte)value, alpha);
            return true;
        }

        /// <summary>
        /// The same colour with its alpha scaled by the factor, for example 0.5 halves it.
        /// </summary>
        public ElementColor MultiplyAlpha(double factor)
        {
            return new ElementColor(R, G, B, (byte)Math.Max(0, Math.Min(255, Math.Round(A * factor))));
        }

        /// <summary>
        /// Whether dark text reads better on this colour (perceived brightness above half).
        /// </summary>
        public bool IsBright()
        {
            return (R * 299 + G * 587 + B * 114) / 1000.0 > 127.5;
        }

        public static bool operator ==(ElementColor left, ElementColor right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ElementColor left, ElementColor right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is ElementColor other && R == other.R && G == other.G && B == other.B && A == other.A;
        }

        public override int GetHashCode()
        {
            return (A << 24) | (R << 16) | (G << 8) | B;
        }
    }
}
