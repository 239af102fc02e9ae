// Stands in for Mono.Android's Android.Graphics and Android.Graphics.Drawables: colours, typefaces,
// shapes, bitmaps and drawables. Nothing is drawn on this host: these keep no pixels.
using System;
using System.Threading.Tasks;
using Android.Content.Res;

namespace Android.Graphics
{
    /// <summary>
    /// A 32-bit ARGB colour.
    /// </summary>
    public struct Color : IEquatable<Color>
    {
        private readonly int _argb;

        private Color(int argb)
        {
            _argb = argb;
        }

        public static Color Black => new Color(unchecked((int)0xFF000000));

        public static Color Green => new Color(unchecked((int)0xFF00FF00));

        public static Color Transparent => new Color(0);

        public static Color Argb(int alpha, int red, int green, int blue)
        {
            return new Color((alpha & 0xFF) << 24 | (red & 0xFF) << 16 | (green & 0xFF) << 8 | (blue & 0xFF));
        }

        public static Color Rgb(int red, int green, int blue)
        {
            return Argb(0xFF, red, green, blue);
        }

        public int ToArgb()
        {
            return _argb;
        }

        public static implicit operator int(Color color)
        {
            return color._argb;
        }

        public static bool operator ==(Color left, Color right)
        {
            return left._argb == right._argb;
        }

        public static bool operator !=(Color left, Color right)
        {
            return left._argb != right._argb;
        }

        public bool Equals(Color other)
        {
            return _argb == other._argb;
        }

        public override bool Equals(object obj)
        {
            return obj is Color other && Equals(other);
        }

        public override int GetHashCode()
        {
            return _argb;
        }

        public override string ToString()
        {
            return "#" + ((uint)_argb).ToString("X8");
        }
    }

    public enum TypefaceStyle
    {
        Normal = 0
    }

    public sealed class Typeface : Java.Lang.Object
    {
        private Typeface()
        {
        }

        /// <summary>
        /// Ignores mgr and path and never fails, unlike Android, which reads the font from the
        /// app's assets and throws when it is not found there.
        /// </summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            return new Typeface();
        }
    }

    public static class PorterDuff
    {
        public enum Mode
        {
            SrcAtop = 9
        }
    }

    public sealed class Rect : Java.Lang.Object
    {
        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }

        public int Width()
        {
            return Right - Left;
        }

        public int Height()
        {
            return Bottom - Top;
        }
    }

    public sealed class RectF : Java.Lang.Object
    {
        public RectF(float left, float top, float right, float bottom)
        {
        }
    }

    /// <summary>
    /// An outline made of shapes.
    /// </summary>
    public sealed class Path : Java.Lang.Object
    {
        public enum Direction
        {
            Cw = 0
        }

        public void Reset()
        {
        }

        public void AddRoundRect(RectF rect, float[] radii, Direction dir)
        {
        }

        public void Close()
        {
        }
    }

    public sealed class Canvas : Java.Lang.Object
    {
        /// <summary>
        /// Always 1 in this stub, whereas Android returns the current save count to pass to
        /// RestoreToCount.
        /// </summary>
        public int Save()
        {
            return 1;
        }

        /// <summary>
        /// Always true here, whereas Android returns false once the resulting clip is empty.
        /// </summary>
        public bool ClipPath(Path path)
        {
            return true;
        }

        public void Restore()
        {
        }
    }

    public sealed class Bitmap : Java.Lang.Object
    {
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// Ignores data, offset and length and always gives an empty bitmap, where Android yields
        /// null for bytes it cannot decode.
        /// </summary>
        public static Task<Bitmap> DecodeByteArrayAsync(byte[] data, int offset, int length)
        {
            return Task.FromResult(new Bitmap());
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
        }
    }

    /// <summary>
    /// A linear gradient or solid fill with rounded corners.
    /// </summary>
    public class GradientDrawable : Drawable
    {
        public GradientDrawable(Orientation orientation, int[] colors)
        {
        }

        public enum Orientation
        {
            TopBottom,
            BottomTop,
            LeftRight,
            RightLeft
        }

        public void SetCornerRadius(float radius)
        {
        }
    }
}
