/*
 * Renders FlatEntry with the same padding and alignment handling as the flat editor. It also
 * listens for EntrySelectAllMessage, so shared code can ask one particular entry to select all its
 * text. The subscription is made in the constructor and compares each message's entry with the
 * current element by reference, so only the renderer showing that entry reacts. Padding is
 * reapplied on attach, on Padding changes and by EditorHideBottomLineEffect, and minimum values
 * are enforced only while the native background is present.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Content;
using Android.Widget;
using cyrolin.Core.Controls;
using cyrolin.Core.Messages;
using NorneDex.Native.Domain;
using Xamarin.Forms;
using Android.Views;
using System;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(FlatEntry), typeof(cyrolin.Droid.Renderers.FlatEntryRenderer))]

namespace cyrolin.Droid.Renderers
{
	internal class FlatEntryRenderer : EntryRenderer
    {

        private new FlatEntry Element
        {
            get { return (FlatEntry)base.Element; }
        }

        public FlatEntryRenderer(Context context) : base(context)
        {
            // The handler can run before the native view exists, so Control may be null, hence the
            // null-conditional calls.
            ServiceLocatorCore.MessagingManager.Subscribe<EntrySelectAllMessage>(this, async m =>
            {
                if(m.Entry == Element)
                {
                    (Control as EditText)?.SelectAll();
                    // Selection is applied, the method yields, and selection is applied again, so
                    // any change to the selection made by work that runs in between is overridden.
                    await Task.Yield();
                    (Control as EditText)?.SelectAll();
                }
            });
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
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
            if (e.PropertyName == FlatEntry.PaddingProperty.PropertyName)
            {
                UpdatePadding();
            }
            if (e.PropertyName == Entry.HorizontalTextAlignmentProperty.PropertyName)
            {
                UpdateGravity();
            }
        }

        public void UpdatePadding()
        {
            if (Control == null || Element == null)
                return;

            var padding = Element.Padding;

            if(Control.Background != null)
            {
                // Same rule as the editor: padding of 2 left and 20 top with a background becomes
                // 5 left and 20 top, because each side takes the larger of the requested value and
                // the minimum.
                int l = (int)Context.ToPixels(Math.Max(padding.Left, 5));
                int t = (int)Context.ToPixels(Math.Max(padding.Top, 10));
                int r = (int)Context.ToPixels(Math.Max(padding.Right, 5));
                int b = (int)Context.ToPixels(Math.Max(padding.Bottom, 10));

                Control.SetPadding(l, t, r, b);
            }
            else
            {
                // Without a background the requested padding is used unchanged, including zero.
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
