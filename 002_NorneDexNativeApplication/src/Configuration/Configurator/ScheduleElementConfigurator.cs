/*
 * Pairs a schedule element config with schedule-element defaults, unlike the card, grid, map and
 * simple list configurators, which use GridList defaults.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Lists;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class ScheduleElementConfigurator : ElementConfigurator<ScheduleElementConfig, ConfigDefaults.List.ScheduleElement.ElementDefaults>
    {
        public ScheduleElementConfigurator(ScheduleElementConfig config)
            : base(config, new ConfigDefaults.List.ScheduleElement.ElementDefaults())
        {
        }
    }
}
