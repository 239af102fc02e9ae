/*
 * A single attached boolean for scroll views. Its change callback passes the
 * DisableContentInsetAdjustment effect name and the new value to Effects.UpdateEffect. With a
 * default of false, the effect is requested only once a view sets true.
 */
using Xamarin.Forms;

namespace cyrolin.Core.Effects
{
  public static class ScrollViewEffects
  {
    public const string DisableContentInsetAdjustmentEffect = "DisableContentInsetAdjustmentEffect";


    public static readonly BindableProperty DisableContentInsetAdjustmentProperty = BindableProperty.CreateAttached("DisableContentInsetAdjustment", typeof(bool), typeof(ScrollViewEffects), false, propertyChanged: (s, oldValue, newValue) =>
    {
      Effects.UpdateEffect(s, DisableContentInsetAdjustmentEffect, (bool)newValue);
    });

    public static bool GetDisableContentInsetAdjustment(BindableObject obj)
    {
      return (bool)obj.GetValue(DisableContentInsetAdjustmentProperty);
    }

    public static void SetDisableContentInsetAdjustment(BindableObject obj, bool value)
    {
      obj.SetValue(DisableContentInsetAdjustmentProperty, value);
    }
  }
}
