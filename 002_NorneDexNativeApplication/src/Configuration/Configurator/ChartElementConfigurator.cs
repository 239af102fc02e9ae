/*
 * Hands a chart config to ElementConfigurator together with chart element defaults, which are
 * themselves built around chart-specific caption defaults created anew for each configurator.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Charts;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class ChartElementConfigurator : ElementConfigurator<ChartElementConfig, ConfigDefaults.ChartElement.ElementDefaults>
    {
        public ChartElementConfigurator(ChartElementConfig config)
            : base(config, new ConfigDefaults.ChartElement.ElementDefaults(new ConfigDefaults.ChartElement.CaptionDefaults()))
        {
        }
    }
}
