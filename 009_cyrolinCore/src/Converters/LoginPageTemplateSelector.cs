using System;
using NorneDex.Native.Application.Model;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Chooses the template of a login page view.
  /// </summary>
  public class LoginPageTemplateSelector : DataTemplateSelector
  {
    public DataTemplate LoginTemplate { get; set; }

    public DataTemplate CreateAccountTemplate { get; set; }

    public DataTemplate ResetPasswordTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
      switch (item)
      {
        case LoginPageViewType.Login: return LoginTemplate;
        case LoginPageViewType.CreateAccount: return CreateAccountTemplate;
        case LoginPageViewType.PasswordForgotten: return ResetPasswordTemplate;
        // Unknown items throw, like the other selectors.
        default: throw new NotSupportedException($"Invalid login page view: {item}");
      }
    }
  }
}
