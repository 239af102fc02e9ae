/*
 * Binds a spacer element's config to a new BaseElementDefaults, which takes no caption or metric
 * defaults, and leaves the configuring to the ElementConfigurator base.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class SpacerElementConfigurator : ElementConfigurator<SpacerElementConfig, BaseElementDefaults>
    {
        public SpacerElementConfigurator(SpacerElementConfig config)
            : base(config, new BaseElementDefaults())
        {
        }
    }
}
