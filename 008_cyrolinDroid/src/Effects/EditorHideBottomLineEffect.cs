/*
 * Removes the platform underline from an entry or editor by clearing its native background. It
 * then asks the hosting flat renderer to recompute padding, because those renderers enforce
 * minimum padding only while a background is present.
 */
using cyrolin.Droid.Renderers;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportEffect(typeof(cyrolin.Droid.Effects.EditorHideBottomLineEffect), cyrolin.Core.PlatformConfiguration.AndroidSpecific.Editor.HideBottomLineEffectName)]

namespace cyrolin.Droid.Effects
{
    class EditorHideBottomLineEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            var editor = Control;
            editor.Background = null;

            var entryRenderer = Container as FlatEntryRenderer;
            entryRenderer?.UpdatePadding();

            var editorRenderer = Container as FlatEditorRenderer;
            editorRenderer?.UpdatePadding();
        }

        protected override void OnDetached()
        {
        }
    }
}
