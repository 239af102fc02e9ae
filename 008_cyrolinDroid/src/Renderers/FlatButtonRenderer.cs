/*
 * Lets a FlatButton shrink to its content by zeroing the native button's minimum width and height,
 * which Android buttons otherwise enforce. Both the View and the TextView minimum setters are
 * cleared, because each holds a separate minimum that layout honours.
 */
using Android.Content;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using cyrolin.Core.Controls;
using ButtonRenderer = Xamarin.Forms.Platform.Android.AppCompat.ButtonRenderer;

[assembly: ExportRenderer(typeof(FlatButton), typeof(cyrolin.Droid.Renderers.FlatButtonRenderer))]

namespace cyrolin.Droid.Renderers
{
	class FlatButtonRenderer : ButtonRenderer
    {
        public FlatButtonRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                Control.SetMinimumWidth(0);
                Control.SetMinimumHeight(0);
                Control.SetMinWidth(0);
                Control.SetMinHeight(0);
            }
        }

	}
}
