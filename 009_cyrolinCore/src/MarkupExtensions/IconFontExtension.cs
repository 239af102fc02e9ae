using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.MarkupExtensions
{
    /// <summary>
    /// Gives the font family of the app's icon font, <c>{y:IconFont}</c>, as the platform names it:
    /// Android loads it from the font file among the app's assets.
    /// </summary>
    public class IconFontExtension : IMarkupExtension<string>
    {
        private const string FontName = "cyrolin";

        public string ProvideValue(IServiceProvider serviceProvider)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                return $"fonts/{FontName}.ttf#{FontName}";
            }

            return FontName;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }
    }
}
