/*
 * Creates the native TextView through the stock label renderer and then turns on text selection,
 * so users can select and copy the label's text. Everything else about the label is left to the
 * base renderer.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(cyrolin.Core.Controls.SelectableLabel), typeof(cyrolin.Droid.Renderers.SelectableLabelRenderer))]

namespace cyrolin.Droid.Renderers
{
    /// <summary>
    /// Renders labels whose text can be selected.
    /// </summary>
    public class SelectableLabelRenderer : LabelRenderer
    {
        public SelectableLabelRenderer(Context context) : base(context)
        {
        }

        protected override TextView CreateNativeControl()
        {
            var control = base.CreateNativeControl();
            control.SetTextIsSelectable(true);
            return control;
        }
    }
}
