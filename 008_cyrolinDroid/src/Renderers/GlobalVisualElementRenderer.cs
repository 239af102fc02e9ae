/*
 * Base renderer that switches a default drop shadow on or off for any element implementing
 * IHasShadow. The shadow state is applied when the element is attached and again whenever its
 * HasShadow property changes. Elements without the interface render like a plain
 * VisualElementRenderer.
 */
using Android.Content;
using Android.Views;
using cyrolin.Core.Controls.Elements;
using cyrolin.Droid.Extensions;
using cyrolin.Droid.Models;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace cyrolin.Droid.Renderers
{
    class GlobalVisualElementRenderer<T> : VisualElementRenderer<T> where T: VisualElement
    {
        /// <summary>
        /// Both fields are captured in the constructor: the default shadow settings, and the view's
        /// original outline provider, which is put back when a shadow is enabled again after being
        /// removed.
        /// </summary>
        private readonly VisualElementShadow _defaultShadow;
        private readonly ViewOutlineProvider _outlineProvider;

        public GlobalVisualElementRenderer(Context context) : base(context)
        {
            _defaultShadow = VisualElementShadow.Default;
            _outlineProvider = OutlineProvider;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<T> e)
        {
            base.OnElementChanged(e);
            if(e.NewElement is IHasShadow element)
            {
                UpdateShadow(element.HasShadow);
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // The comparison uses the interface property name, so it matches any element that
            // raises a HasShadow change.
            if(e.PropertyName == nameof(IHasShadow.HasShadow))
            {
                if (sender is IHasShadow element)
                {
                    UpdateShadow(element.HasShadow);
                }
            }
        }

        /// <summary>
        /// Enabling restores the original outline provider before adding the shadow; disabling
        /// clears the provider as well as removing the shadow.
        /// </summary>
        protected virtual void UpdateShadow(bool hasShadow)
        {
            if (hasShadow)
            {
                OutlineProvider = _outlineProvider;
                this.AddShadow(_defaultShadow);
            }
            else
            {
                OutlineProvider = default;
                this.RemoveShadow();
            }
        }
    }
}
