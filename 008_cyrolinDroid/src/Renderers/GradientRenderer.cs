/*
 * Renders a Gradient as an empty native Android view whose background is a two-colour linear
 * GradientDrawable. The native view is created once, when the first element arrives, and reused
 * afterwards. The drawable is rebuilt on attach and whenever the start colour, end colour or
 * direction changes. The four Direction values map onto the matching axis-aligned GradientDrawable
 * orientations.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using cyrolin.Core.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Gradient), typeof(cyrolin.Droid.Renderers.GradientRenderer))]

namespace cyrolin.Droid.Renderers
{
	class GradientRenderer : ViewRenderer<Gradient, Android.Views.View>
    {
        public GradientRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Gradient> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    // The view is created only when no control exists yet, so attaching a new
                    // Gradient to this renderer keeps the same native view.
                    SetNativeControl(new Android.Views.View(Context));
                }
                UpdateBackground();
            }
        }

        protected override void OnElementPropertyChanged(object sender,
            PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Gradient.StartColorProperty.PropertyName ||
                e.PropertyName == Gradient.EndColorProperty.PropertyName)
            {
                UpdateBackground();
            }

            if (e.PropertyName == Gradient.DirectionProperty.PropertyName)
            {
                UpdateBackground();
            }
        }

        void UpdateBackground()
        {
            if (Control == null || Element == null)
                return;

            // Colours are packed as ARGB integers, start colour first, and the drawable blends
            // from the first to the second along the orientation.
            var colors = new int[]
            {
                Element.StartColor.ToAndroid().ToArgb(),
                Element.EndColor.ToAndroid().ToArgb(),
            };
            // TopBottom is both the default and the TopToBottom case, so any Direction value not
            // listed below also draws top to bottom.
            var orientation = GradientDrawable.Orientation.TopBottom;
            switch (Element.Direction)
            {
                case GradientDirection.TopToBottom:
                    orientation = GradientDrawable.Orientation.TopBottom;
                    break;
                case GradientDirection.BottomToTop:
                    orientation = GradientDrawable.Orientation.BottomTop;
                    break;
                case GradientDirection.LeftToRight:
                    orientation = GradientDrawable.Orientation.LeftRight;
                    break;
                case GradientDirection.RightToLeft:
                    orientation = GradientDrawable.Orientation.RightLeft;
                    break;
            }
            // Each update replaces the previous drawable with a new one rather than changing it.
            Control.Background = new GradientDrawable(orientation, colors);
        }
    }
}
