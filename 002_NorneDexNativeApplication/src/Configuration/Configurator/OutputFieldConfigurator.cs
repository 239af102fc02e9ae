/*
 * Gives an output field config its own output-field element defaults, built from the general
 * caption and metric defaults and passed to ElementConfigurator.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class OutputFieldConfigurator : ElementConfigurator<OutputFieldConfig, ConfigDefaults.OutputField.ElementDefaults>
    {
        public OutputFieldConfigurator(OutputFieldConfig config)
            : base(config, new ConfigDefaults.OutputField.ElementDefaults(new CaptionDefaults(), new MetricDefaults()))
        {
        }
    }
}
