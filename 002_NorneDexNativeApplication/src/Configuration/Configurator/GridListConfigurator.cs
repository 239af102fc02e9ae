/*
 * Pairs a grid list config with a new GridList ElementDefaults, which takes no caption or metric
 * defaults in its constructor.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Lists;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class GridListConfigurator : ElementConfigurator<GridListConfig, ConfigDefaults.List.GridList.ElementDefaults>
    {
        public GridListConfigurator(GridListConfig config)
            : base(config, new ConfigDefaults.List.GridList.ElementDefaults())
        {
        }
    }
}
