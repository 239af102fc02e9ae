/*
 * One-way binding converter from an editor KeyboardType to a Forms Keyboard.
 */
using System;
using System.Globalization;
using NorneDex.Native.Application.ViewModels.Editors;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Maps an editor keyboard type to the Forms keyboard.
  /// </summary>
  public class KeyboardConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is KeyboardType)
      {
        KeyboardType keyboardType = (KeyboardType)value;
        switch (keyboardType)
        {
          case KeyboardType.String: return Keyboard.Text;
          // Every keyboard type other than String gets the default keyboard.
          default: return Keyboard.Default;
        }
      }
      // Values that are not KeyboardType, including null, are returned unchanged.
      return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Only one-way bindings work, because converting back throws.
      throw new NotImplementedException();
    }
  }
}
