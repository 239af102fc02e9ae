/*
 * Renders ExtendedContentView through the shared GlobalVisualElementRenderer, which adds or
 * removes a drop shadow from the HasShadow flag when the element implements IHasShadow. This
 * renderer adds no behaviour of its own.
 */
using Android.Content;
using cyrolin.Core.Layouts;

[assembly: Xamarin.Forms.ExportRenderer(typeof(ExtendedContentView), typeof(cyrolin.Droid.Renderers.ExtendedContentViewRenderer))]

namespace cyrolin.Droid.Renderers
{
    class ExtendedContentViewRenderer : GlobalVisualElementRenderer<ExtendedContentView>
    {
        public ExtendedContentViewRenderer(Context context) : base(context)
        {
        }
    }
}
