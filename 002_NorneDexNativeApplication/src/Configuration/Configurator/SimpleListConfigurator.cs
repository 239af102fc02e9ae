/*
 * Pairs a simple list config with a new GridList ElementDefaults, so a simple list starts from
 * grid-list defaults.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Lists;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class SimpleListConfigurator : ElementConfigurator<SimpleListConfig, ConfigDefaults.List.GridList.ElementDefaults>
    {
        public SimpleListConfigurator(SimpleListConfig config)
            : base(config, new ConfigDefaults.List.GridList.ElementDefaults())
        {
        }
    }
}
