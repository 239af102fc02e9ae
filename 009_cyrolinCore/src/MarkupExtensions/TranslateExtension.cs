using System;
using System.Globalization;
using NorneDex.Native.Domain.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.MarkupExtensions
{
    /// <summary>
    /// Gives the text named Name from the app's strings in the current UI language, e.g.
    /// <c>{y:Translate Name=Save}</c> or <c>{y:Translate Save}</c>. With a Format, the text is
    /// put into it at {0}.
    /// </summary>
    [ContentProperty(nameof(Name))]
    public class TranslateExtension : IMarkupExtension<string>
    {
        public string Name { get; set; }

        public string Format { get; set; }

        public string ProvideValue(IServiceProvider serviceProvider)
        {
            var text = Strings.ResourceManager.GetString(Name, CultureInfo.CurrentUICulture);

            if (Format != null)
            {
                return string.Format(Format, text);
            }

            return text;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }
    }
}
