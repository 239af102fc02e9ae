/*
 * Gives the native container of a Xamarin.Forms visual element rounded corners. It replaces the
 * container's background with a solid-colour GradientDrawable whose corner radius comes from the
 * ViewEffects attached property. Attaching applies the drawable, and later changes to either the
 * corner radius or the background colour rebuild it, so both settings stay in step. The container
 * is then clipped to its outline so children do not draw past the rounded edge.
 */
using Android.Graphics.Drawables;
using cyrolin.Core.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ResolutionGroupName(Effects.ResolutionGroup)]
[assembly: ExportEffect(typeof(cyrolin.Droid.Effects.CornerRadiusEffect), ViewEffects.CornerRadiusEffect)]

namespace cyrolin.Droid.Effects
{
    class CornerRadiusEffect : PlatformEffect
    {
        /// <summary>
        /// Null when the effect is attached to an element that is not a VisualElement, so each
        /// entry point checks it before touching colours.
        /// </summary>
        private VisualElement VisualElement
        {
            get { return Element as VisualElement; }
        }

        protected override void OnAttached()
        {
            if (VisualElement == null)
                return;
            UpdateCornerRadius();
        }

        protected override void OnDetached()
        {
            if (VisualElement == null)
                return;
            UpdateCornerRadius();
        }

        protected override void OnElementPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnElementPropertyChanged(args);
            if (args.PropertyName == ViewEffects.CornerRadiusProperty.PropertyName
                || args.PropertyName == VisualElement.BackgroundColorProperty.PropertyName)
                UpdateCornerRadius();
        }

        private void UpdateCornerRadius()
        {
            if (VisualElement == null)
                return;

            var backgroundColor = VisualElement.BackgroundColor.ToAndroid().ToArgb();
            // Both gradient stops get the same colour, so the drawable is a flat fill and the
            // gradient type is used only for its corner support.
            var background = new GradientDrawable(GradientDrawable.Orientation.TopBottom, new int[] { backgroundColor, backgroundColor });
            // The radius is in device-independent units and is converted to pixels: for example, 8
            // on a density-2 screen gives 16 pixels.
            background.SetCornerRadius(Container.Context.ToPixels(ViewEffects.GetCornerRadius(Element)));
            Container.SetBackground(background);
            // Without clipping, child views would still paint square corners over the rounded
            // background.
            Container.ClipToOutline = true;
        }
    }
}
