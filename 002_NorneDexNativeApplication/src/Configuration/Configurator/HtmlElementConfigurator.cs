/*
 * Pairs an HTML element config with plain BaseElementDefaults, adding no caption, metric or text
 * defaults.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class HtmlElementConfigurator : ElementConfigurator<HtmlElementConfig, BaseElementDefaults>
    {
        public HtmlElementConfigurator(HtmlElementConfig config)
            : base(config, new BaseElementDefaults())
        {
        }
    }
}
