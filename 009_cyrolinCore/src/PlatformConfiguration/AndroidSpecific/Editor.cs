/*
 * Attaches an Android-only boolean flag, HideBottomLine, to bindable objects and passes each
 * change, with the effect name, to Effects.UpdateEffect. Static getter/setter pairs and
 * platform-configuration extensions all read and write this one property.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using cyrolin.Core.Effects;

namespace cyrolin.Core.PlatformConfiguration.AndroidSpecific
{
    public static class Editor
    {
        public const string HideBottomLineEffectName = "EditorHideBottomLineEffect";
        /// <summary>
        /// Defaults to false. The change callback runs only when the stored value actually changes,
        /// so setting false on a fresh element never reaches UpdateEffect.
        /// </summary>
        public static readonly BindableProperty HideBottomLineProperty =
            BindableProperty.CreateAttached("HideBottomLine", typeof(bool), typeof(Editor), false, propertyChanged: (s, oldValue, newValue) => Effects.Effects.UpdateEffect(s, HideBottomLineEffectName, (bool)newValue));

        public static bool GetHideBottomLine(BindableObject obj)
        {
            return (bool)obj.GetValue(HideBottomLineProperty);
        }

        public static void SetHideBottomLine(BindableObject obj, bool value)
        {
            obj.SetValue(HideBottomLineProperty, value);
        }

        /// <summary>
        /// Reads from the wrapped element, so it returns what GetHideBottomLine returns for that
        /// view.
        /// </summary>
        public static bool HideBottomLine(this IPlatformElementConfiguration<Xamarin.Forms.PlatformConfiguration.Android, View> config)
        {
            return GetHideBottomLine(config.Element);
        }

        /// <summary>
        /// Returns the same config so calls can be chained, e.g.
        /// view.On&lt;Android&gt;().SetHideBottomLine(true).
        /// </summary>
        public static IPlatformElementConfiguration<Xamarin.Forms.PlatformConfiguration.Android, View> SetHideBottomLine(
            this IPlatformElementConfiguration<Xamarin.Forms.PlatformConfiguration.Android, View> config, bool value)
        {
            SetHideBottomLine(config.Element, value);
            return config;
        }
    }
}
