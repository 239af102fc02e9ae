/*
 * Gives a header item config header-item element defaults that wrap header-item caption defaults,
 * both created fresh and handed to ElementConfigurator.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class HeaderItemConfigurator : ElementConfigurator<HeaderItemConfig, ConfigDefaults.HeaderItem.ElementDefaults>
    {
        public HeaderItemConfigurator(HeaderItemConfig config)
            : base(config, new ConfigDefaults.HeaderItem.ElementDefaults(new ConfigDefaults.HeaderItem.CaptionDefaults()))
        {
        }
    }
}
