/*
 * Pairs a group layout config with a new group-layout ElementDefaults, built with no caption or
 * metric defaults, for ElementConfigurator.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class GroupLayoutConfigurator : ElementConfigurator<GroupLayoutConfig, ConfigDefaults.GroupLayout.ElementDefaults>
    {
        public GroupLayoutConfigurator(GroupLayoutConfig config)
            : base(config, new ConfigDefaults.GroupLayout.ElementDefaults())
        {
        }
    }
}
