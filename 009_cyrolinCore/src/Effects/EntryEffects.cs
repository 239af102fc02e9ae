/*
 * Declares attached properties for entries whose change callbacks hand Effects.UpdateEffect an
 * effect name and a flag. Setting ReturnKeyType to any value sends true and clearing it to null
 * sends false; NumericKeyboard and ShowClearButton send their own boolean. The constant strings
 * are the effect names passed along. The Get/Set pairs are the static accessors the
 * attached-property pattern needs for use from XAML.
 */
using Xamarin.Forms;

namespace cyrolin.Core.Effects
{
  public static class EntryEffects
  {
    public const string ReturnKeyEffect = "ReturnKeyEffect";

    public const string NumericKeyboardEffect = "NumericKeyboardEffect";

    public const string ShowClearButtonEffect = "ShowClearButtonEffect";


    /// <summary>
    /// The property is nullable so that null means no override. The flag passed on is HasValue, not
    /// the chosen key type itself, so switching from one key type to another sends true again.
    /// </summary>
    public static readonly BindableProperty ReturnKeyTypeProperty = BindableProperty.CreateAttached("ReturnKeyType", typeof(ReturnKeyType?), typeof(EntryEffects), null, propertyChanged: (s, oldValue, newValue) =>
    {
      Effects.UpdateEffect(s, ReturnKeyEffect, ((ReturnKeyType?)newValue).HasValue);
    });

    public static ReturnKeyType? GetReturnKeyType(BindableObject obj)
    {
      return (ReturnKeyType?)obj.GetValue(ReturnKeyTypeProperty);
    }

    public static void SetReturnKeyType(BindableObject obj, ReturnKeyType? value)
    {
      obj.SetValue(ReturnKeyTypeProperty, value);
    }


    public static readonly BindableProperty NumericKeyboardProperty = BindableProperty.CreateAttached("NumericKeyboard", typeof(bool), typeof(EntryEffects), false, propertyChanged: (s, oldValue, newValue) =>
    {
      Effects.UpdateEffect(s, NumericKeyboardEffect, (bool)newValue);
    });

    public static bool GetNumericKeyboard(BindableObject obj)
    {
      return (bool)obj.GetValue(NumericKeyboardProperty);
    }

    public static void SetNumericKeyboard(BindableObject obj, bool value)
    {
      obj.SetValue(NumericKeyboardProperty, value);
    }


    public static readonly BindableProperty ShowClearButtonProperty = BindableProperty.CreateAttached("ShowClearButton", typeof(bool), typeof(EntryEffects), false, propertyChanged: (s, oldValue, newValue) =>
    {
      Effects.UpdateEffect(s, ShowClearButtonEffect, (bool)newValue);
    });

    public static bool GetShowClearButton(BindableObject obj)
    {
      return (bool)obj.GetValue(ShowClearButtonProperty);
    }

    public static void SetShowClearButton(BindableObject obj, bool value)
    {
      obj.SetValue(ShowClearButtonProperty, value);
    }
  }
}
