/*
 * Attached properties for pickers. A nullable TextAlignment's callback passes the style effect
 * name and whether a value is set. A RemoveBorder flag is passed straight through with the border
 * effect name to Effects.UpdateEffect.
 */
using Xamarin.Forms;

namespace cyrolin.Core.Effects
{
  public static class PickerEffects
  {
    public const string PickerStyleEffect = "PickerStyleEffect";

    public const string PickerBorderEffect = "PickerBorderEffect";


    /// <summary>
    /// Null, the default, means no alignment override. Any alignment makes the flag true, so
    /// switching between two alignments sends true again, and only clearing it to null sends false.
    /// </summary>
    public static readonly BindableProperty TextAlignmentProperty = BindableProperty.CreateAttached("TextAlignment", typeof(TextAlignment?), typeof(PickerEffects), null, propertyChanged: (s, oldValue, newValue) =>
    {
      Effects.UpdateEffect(s, PickerStyleEffect, newValue != null);
    });

    public static TextAlignment? GetTextAlignment(BindableObject obj)
    {
      return (TextAlignment?)obj.GetValue(TextAlignmentProperty);
    }

    public static void SetTextAlignment(BindableObject obj, TextAlignment? value)
    {
      obj.SetValue(TextAlignmentProperty, value);
    }


    public static readonly BindableProperty RemoveBorderProperty = BindableProperty.CreateAttached("RemoveBorder", typeof(bool), typeof(EntryEffects), false, propertyChanged: (s, oldValue, newValue) =>
    {
      Effects.UpdateEffect(s, PickerBorderEffect, (bool)newValue);
    });

    public static bool GetRemoveBorder(BindableObject obj)
    {
      return (bool)obj.GetValue(RemoveBorderProperty);
    }

    public static void SetRemoveBorder(BindableObject obj, bool? value)
    {
      obj.SetValue(RemoveBorderProperty, value);
    }
  }
}
