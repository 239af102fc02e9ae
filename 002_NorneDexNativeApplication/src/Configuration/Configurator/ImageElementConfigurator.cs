/*
 * Configures an image element with only BaseElementDefaults, the same bare defaults the HTML
 * element uses.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class ImageElementConfigurator : ElementConfigurator<ImageElementConfig, BaseElementDefaults>
    {
        public ImageElementConfigurator(ImageElementConfig config)
            : base(config, new BaseElementDefaults())
        {
        }
    }
}
