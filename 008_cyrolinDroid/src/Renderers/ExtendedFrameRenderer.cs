/*
 * Draws an ExtendedFrame with an independent radius per corner by clipping the whole frame to a
 * rounded-rectangle path. OnSizeChanged rebuilds the path from the current bounds and the
 * element's four corner radii, converted to pixels. Draw applies that path as a clip around the
 * base drawing, so the path must be built before drawing produces output. Dispose releases the
 * native path and rectangle once.
 */
using Android.Graphics;
using cyrolin.Core.Layouts;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using FrameRenderer = Xamarin.Forms.Platform.Android.AppCompat.FrameRenderer;

[assembly: Xamarin.Forms.ExportRenderer(typeof(ExtendedFrame), typeof(cyrolin.Droid.Renderers.ExtendedFrameRenderer))]

namespace cyrolin.Droid.Renderers
{
    class ExtendedFrameRenderer : FrameRenderer
    {
        /// <summary>
        /// Kept across size changes and replaced only when the width or height actually differs.
        /// </summary>
        private RectF _bounds { get; set; }
        private Path _path { get; set; }
        private bool _disposed { get; set; }

        public ExtendedFrameRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            if (w != oldw || h != oldh)
            {
                _bounds = new RectF(0, 0, w, h);
            }

            // A fresh path is made on each call, so corners from a previous size never carry over.
            _path = new Path();
            _path.Reset();

            var radius = (Element as ExtendedFrame)?.CornerRadius;
            if (!radius.HasValue)
                return;

            var topLeft = Context.ToPixels(radius.Value.TopLeft);
            var topRight = Context.ToPixels(radius.Value.TopRight);
            var bottomLeft = Context.ToPixels(radius.Value.BottomLeft);
            var bottomRight = Context.ToPixels(radius.Value.BottomRight);

            // Android expects eight values, an x and a y radius per corner, clockwise from
            // top-left, so each radius is repeated and bottom-right comes before bottom-left. For
            // example, radii of 4, 8, 12 and 16 (top-left, top-right, bottom-left, bottom-right)
            // become 4,4,8,8,16,16,12,12.
            var radii = new float[8]
            {
                topLeft, topLeft,
                topRight, topRight,
                bottomRight, bottomRight,
                bottomLeft, bottomLeft
            };

            _path.AddRoundRect(_bounds, radii, Path.Direction.Cw);
            _path.Close();
        }

        public override void Draw(Canvas canvas)
        {
            if (_path != null)
            {
                // Save and Restore bracket the clip so it does not carry over to whatever draws on
                // the canvas afterwards.
                canvas.Save();
                canvas.ClipPath(_path);
                base.Draw(canvas);
                canvas.Restore();
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The flag stops the native objects from being disposed twice when Dispose is called
            // more than once.
            if (!_disposed)
            {
                _path?.Dispose();
                _bounds?.Dispose();
                _disposed = true;
            }
        }
    }
}
