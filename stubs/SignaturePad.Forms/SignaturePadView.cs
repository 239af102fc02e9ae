// Stands in for SignaturePad.Forms' SignaturePadView: a pad the user signs on with a finger. There is no touch
// screen here: the host plays a stroke of the finger through SendStroke, and the signature image is drawn from the
// strokes with ImageSharp, in the stroke colour and width on the pad's background colour; a blank pad gives no image.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;
using Point = Xamarin.Forms.Point;

namespace SignaturePad.Forms
{
    public class SignaturePadView : View
    {
        public static readonly BindableProperty StrokeColorProperty =
            BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(SignaturePadView), Color.Black);

        public static readonly BindableProperty StrokeWidthProperty =
            BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(SignaturePadView), 2f);

        private readonly List<Point[]> _strokes = new List<Point[]>();

        public Color StrokeColor
        {
            get => (Color)GetValue(StrokeColorProperty);
            set => SetValue(StrokeColorProperty, value);
        }

        public float StrokeWidth
        {
            get => (float)GetValue(StrokeWidthProperty);
            set => SetValue(StrokeWidthProperty, value);
        }

        /// <summary>
        /// Plays a stroke of the finger: down at the first point, through the others, up at the last.
        /// </summary>
        public void SendStroke(params Point[] points)
        {
            _strokes.Add(points);
        }

        /// <summary>
        /// Removes the signature.
        /// </summary>
        public void Clear()
        {
            _strokes.Clear();
        }

        /// <summary>
        /// The signature as an image, cut to the signed area when <paramref name="shouldCrop"/>, else the pad from its
        /// top left corner; null while the pad is blank.
        /// </summary>
        public Task<Stream> GetImageStreamAsync(SignatureImageFormat imageFormat, bool shouldCrop, bool keepAspectRatio)
        {
            if (_strokes.Count == 0)
            {
                return Task.FromResult<Stream>(null);
            }

            double radius = StrokeWidth / 2.0;
            IEnumerable<Point> points = _strokes.SelectMany(stroke => stroke);
            double left = shouldCrop ? Math.Floor(points.Min(p => p.X) - radius) : 0;
            double top = shouldCrop ? Math.Floor(points.Min(p => p.Y) - radius) : 0;
            double right = Math.Ceiling(points.Max(p => p.X) + radius);
            double bottom = Math.Ceiling(points.Max(p => p.Y) + radius);
            if (!shouldCrop)
            {
                right = Math.Max(right, Width);
                bottom = Math.Max(bottom, Height);
            }

            var stream = new MemoryStream();
            using (var image = new Image<Rgba32>((int)(right - left), (int)(bottom - top), ToPixel(BackgroundColor)))
            {
                Rgba32 ink = ToPixel(StrokeColor);
                foreach (Point[] stroke in _strokes)
                {
                    for (int i = 0; i < stroke.Length; i++)
                    {
                        Point from = stroke[Math.Max(0, i - 1)];
                        DrawSegment(image, new Point(from.X - left, from.Y - top), new Point(stroke[i].X - left, stroke[i].Y - top), radius, ink);
                    }
                }

                image.SaveAsPng(stream);
            }

            stream.Position = 0;
            return Task.FromResult<Stream>(stream);
        }

        /// <summary>
        /// Inks each pixel whose centre lies within <paramref name="radius"/> of the segment.
        /// </summary>
        private static void DrawSegment(Image<Rgba32> image, Point from, Point to, double radius, Rgba32 ink)
        {
            int minX = Math.Max(0, (int)Math.Floor(Math.Min(from.X, to.X) - radius));
            int maxX = Math.Min(image.Width - 1, (int)Math.Ceiling(Math.Max(from.X, to.X) + radius));
            int minY = Math.Max(0, (int)Math.Floor(Math.Min(from.Y, to.Y) - radius));
            int maxY = Math.Min(image.Height - 1, (int)Math.Ceiling(Math.Max(from.Y, to.Y) + radius));
            double dx = to.X - from.X;
            double dy = to.Y - from.Y;
            double lengthSquared = dx * dx + dy * dy;
            for (int y = minY; y <= maxY; y++)
            {
                for (int x = minX; x <= maxX; x++)
                {
                    var centre = new Point(x + 0.5, y + 0.5);
                    double along = lengthSquared == 0 ? 0 : Math.Clamp(((centre.X - from.X) * dx + (centre.Y - from.Y) * dy) / lengthSquared, 0, 1);
                    if (centre.Distance(new Point(from.X + along * dx, from.Y + along * dy)) <= radius)
                    {
                        image[x, y] = ink;
                    }
                }
            }
        }

        private static Rgba32 ToPixel(Color color)
        {
            return color.IsDefault ? new Rgba32(0, 0, 0, 0) : new Rgba32((float)color.R, (float)color.G, (float)color.B, (float)color.A);
        }
    }

    public enum SignatureImageFormat
    {
        Png
    }
}
