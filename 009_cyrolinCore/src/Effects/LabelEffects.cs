/*
 * Attached boolean properties for labels whose change callbacks pass the FitTextOneLine or
 * DisableScrollBar effect name, with the new value, to Effects.UpdateEffect. Both default to
 * false, so neither effect is requested until a view sets true.
 */
using Xamarin.Forms;

namespace cyrolin.Core.Effects
{
  public static class LabelEffects
  {
    public const string FitTextOneLineEffect = "FitTextOneLineEffect";

    public const string DisableScrollBarEffect = "DisableScrollBarEffect";


    /// <summary>
    /// The callback runs only when the value actually changes. Setting false on a label still at
    /// its default of false therefore makes no UpdateEffect call.
    /// </summary>
    public static readonly BindableProperty FitTextOneLineProperty = BindableProperty.CreateAttached("FitTextOneLine", typeof(bool), typeof(LabelEffects), false, propertyChanged: (s, oldValue, newValue) =>
    {
      Effects.UpdateEffect(s, FitTextOneLineEffect, (bool)newValue);
    });

    public static bool GetFitTextOneLine(BindableObject obj)
    {
      return (bool)obj.GetValue(FitTextOneLineProperty);
    }

    public static void SetFitTextOneLine(BindableObject obj, bool value)
    {
      obj.SetValue(FitTextOneLineProperty, value);
    }


    public static readonly BindableProperty DisableScrollBarProperty = BindableProperty.CreateAttached("DisableScrollBar", typeof(bool), typeof(LabelEffects), false, propertyChanged: (s, oldValue, newValue) =>
{
  Effects.UpdateEffect(s, DisableScrollBarEffect, (bool)newValue);
});

    public static bool GetDisableScrollBar(BindableObject obj)
    {
      return (bool)obj.GetValue(DisableScrollBarProperty);
    }

    public static void SetDisableScrollBar(BindableObject obj, bool value)
    {
      obj.SetValue(DisableScrollBarProperty, value);
    }
  }
}
