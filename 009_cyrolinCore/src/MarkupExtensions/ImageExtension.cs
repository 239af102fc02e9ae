using System;
using NorneDex.Native.Application.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.MarkupExtensions
{
    /// <summary>
    /// Gives the image shipped with the app under the file name Name, e.g.
    /// <c>{y:Image Name=logo_altenor.png}</c> or <c>{y:Image logo_altenor.png}</c>.
    /// </summary>
    [ContentProperty(nameof(Name))]
    public class ImageExtension : IMarkupExtension<ImageSource>
    {
        public string Name { get; set; }

        public ImageSource ProvideValue(IServiceProvider serviceProvider)
        {
            return ImageSource.FromFile(ImageNames.GetImage(Name));
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }
    }
}
