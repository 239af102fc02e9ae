/*
 * Pairs a map element config with a new GridList ElementDefaults, the defaults type the card, grid
 * and simple list configurators share.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Lists;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class MapElementConfigurator : ElementConfigurator<MapElementConfig, ConfigDefaults.List.GridList.ElementDefaults>
    {
        public MapElementConfigurator(MapElementConfig config)
            : base(config, new ConfigDefaults.List.GridList.ElementDefaults())
        {
        }
    }
}
