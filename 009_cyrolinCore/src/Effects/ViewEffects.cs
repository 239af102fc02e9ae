/*
 * Attached properties usable on any view. CornerRadius sends true to Effects.UpdateEffect only
 * while the radius is positive, and DropShadow passes its boolean straight through.
 */
using Xamarin.Forms;

namespace cyrolin.Core.Effects
{
  public static class ViewEffects
  {
    public const string CornerRadiusEffect = "CornerRadiusEffect";

    public const string DropShadowEffect = "DropShadowEffect";


    /// <summary>
    /// The default is written as 0.0 because the property is typed double. Only whether the radius
    /// is above zero is passed on: 8 gives true, 0 or a negative radius gives false, and changing 8
    /// to 12 sends true again.
    /// </summary>
    public static readonly BindableProperty CornerRadiusProperty = BindableProperty.CreateAttached("CornerRadius", typeof(double), typeof(ViewEffects), 0.0, propertyChanged: (s, oldValue, newValue) =>
    {
      Effects.UpdateEffect(s, CornerRadiusEffect, (double)newValue > 0);
    });

    public static double GetCornerRadius(BindableObject obj)
    {
      return (double)obj.GetValue(CornerRadiusProperty);
    }

    public static void SetCornerRadius(BindableObject obj, double value)
    {
      obj.SetValue(CornerRadiusProperty, value);
    }


    public static readonly BindableProperty DropShadowProperty = BindableProperty.CreateAttached("DropShadow", typeof(bool), typeof(ViewEffects), false, propertyChanged: (s, oldValue, newValue) =>
    {
      Effects.UpdateEffect(s, DropShadowEffect, (bool)newValue);
    });

    public static bool GetDropShadow(BindableObject obj)
    {
      return (bool)obj.GetValue(DropShadowProperty);
    }

    public static void SetDropShadow(BindableObject obj, bool value)
    {
      obj.SetValue(DropShadowProperty, value);
    }
  }
}
