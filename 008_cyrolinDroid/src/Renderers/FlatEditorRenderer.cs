/*
 * Renders FlatEditor so its Padding and HorizontalTextAlignment reach the native EditText, both
 * when an element is attached and whenever the matching property changes. UpdatePadding is public
 * so that EditorHideBottomLineEffect can rerun it after clearing the background. The padding rule
 * depends on whether a background exists: with one, each side has a minimum so text keeps clear of
 * the underline, and without one, the requested padding is used as is.
 */
using System.ComponentModel;
using Android.Content;
using Xamarin.Forms;
using FlatEditor = cyrolin.Core.Controls.FlatEditor;
using Android.Views;
using System;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(FlatEditor), typeof(cyrolin.Droid.Renderers.FlatEditorRenderer))]

namespace cyrolin.Droid.Renderers
{
    internal class FlatEditorRenderer : EditorRenderer
    {
        /// <summary>
        /// This hides the base Element with a cast, so it throws InvalidCastException if the
        /// renderer is bound to an Editor that is not a FlatEditor.
        /// </summary>
        private new FlatEditor Element
        {
            get { return (FlatEditor)base.Element; }
        }

        public FlatEditorRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                UpdatePadding();
                UpdateGravity();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == FlatEditor.PaddingProperty.PropertyName)
            {
                UpdatePadding();
            }
            if (e.PropertyName == FlatEditor.HorizontalTextAlignmentProperty.PropertyName)
            {
                UpdateGravity();
            }
        }

        public void UpdatePadding()
        {
            if (Control == null || Element == null)
                return;

            var padding = Element.Padding;

            // Each side takes the larger of the requested value and its minimum. For example, zero
            // padding with a background gives 5 units left and right and 10 top and bottom, which
            // is 15 and 30 pixels on a density-3 screen.
            if (Control.Background != null)
            {
                int l = (int)Context.ToPixels(Math.Max(padding.Left, 5));
                int t = (int)Context.ToPixels(Math.Max(padding.Top, 10));
                int r = (int)Context.ToPixels(Math.Max(padding.Right, 5));
                int b = (int)Context.ToPixels(Math.Max(padding.Bottom, 10));

                Control.SetPadding(l, t, r, b);
            }
            else
            {
                // Without a background no minimum applies, so 0 stays 0 and text can sit flush
                // with the edges.
                int l = (int)Context.ToPixels(padding.Left);
                int t = (int)Context.ToPixels(padding.Top);
                int r = (int)Context.ToPixels(padding.Right);
                int b = (int)Context.ToPixels(padding.Bottom);

                Control.SetPadding(l, t, r, b);
            }
        }

        private void UpdateGravity()
        {
            if (Control == null || Element == null)
                return;
            
            Control.Gravity = Element.HorizontalTextAlignment.ToHorizontalGravityFlags();
        }
    }
}
