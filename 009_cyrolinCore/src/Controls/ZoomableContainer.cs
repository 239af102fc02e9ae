/*
 * Both gestures end in MoveContent, which limits the content's translation so that its scaled
 * bounds keep covering the container. At the start of a pinch, the anchor moves to the top-left
 * corner, so translation and scale combine in container coordinates. A pan acts only once the
 * content is zoomed, and it adds its total offset to the translation saved when the pan started.
 */
using System;
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    /// <summary>
    /// Lets the user zoom its content with two fingers (from 1 to 4 times) and move the zoomed
    /// content with one finger, never beyond its edges.
    /// </summary>
    public class ZoomableContainer : ContentView
    {
        private const double MaxScale = 4;

        private double _startTranslationX;
        private double _startTranslationY;

        public ZoomableContainer()
        {
            var pinch = new PinchGestureRecognizer();
            pinch.PinchUpdated += OnPinchUpdated;
            GestureRecognizers.Add(pinch);

            var pan = new PanGestureRecognizer();
            pan.PanUpdated += OnPanUpdated;
            GestureRecognizers.Add(pan);
        }

        private void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            if (Content == null)
            {
                return;
            }

            switch (e.Status)
            {
                case GestureStatus.Started:
                    // With a top-left anchor, a content point p appears at Translation + p ×
                    // Scale, which the Running case relies on.
                    Content.AnchorX = 0;
                    Content.AnchorY = 0;
                    break;

                case GestureStatus.Running:
                    // The pinch reports a relative factor, so it multiplies the current scale; for
                    // example, 3.5 × 1.5 = 5.25 is clamped to 4, and 1 × 0.8 is clamped to 1.
                    var scale = Math.Min(Math.Max(Content.Scale * e.Scale, 1), MaxScale);

                    // Keeps the point between the fingers where it is while the scale changes.
                    var originX = e.ScaleOrigin.X * Width;
                    var originY = e.ScaleOrigin.Y * Height;
                    // contentX is the unscaled content point under the fingers; for example,
                    // origin 100, translation 0 and scale 1 give 100, and after scaling to 2 the
                    // translation becomes 100 − 200 = −100.
                    var contentX = (originX - Content.TranslationX) / Content.Scale;
                    var contentY = (originY - Content.TranslationY) / Content.Scale;

                    Content.Scale = scale;
                    MoveContent(originX - contentX * scale, originY - contentY * scale);
                    break;
            }
        }

        private void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            // Panning is ignored until a pinch has zoomed the content past 1.
            if (Content == null || Content.Scale <= 1)
            {
                return;
            }

            switch (e.StatusType)
            {
                case GestureStatus.Started:
                    _startTranslationX = Content.TranslationX;
                    _startTranslationY = Content.TranslationY;
                    break;

                case GestureStatus.Running:
                    // TotalX and TotalY are measured from the start of the pan, so they are added
                    // to the saved translation, not the current one.
                    MoveContent(_startTranslationX + e.TotalX, _startTranslationY + e.TotalY);
                    break;
            }
        }

        /// <summary>
        /// Moves the content, keeping its scaled bounds over the whole container.
        /// </summary>
        private void MoveContent(double x, double y)
        {
            // Translation stays between Width minus the scaled width and 0; for example, content
            // 300 wide at scale 2 in a container 300 wide allows −300 to 0.
            Content.TranslationX = Math.Min(0, Math.Max(x, Width - Content.Width * Content.Scale));
            Content.TranslationY = Math.Min(0, Math.Max(y, Height - Content.Height * Content.Scale));
        }
    }
}
