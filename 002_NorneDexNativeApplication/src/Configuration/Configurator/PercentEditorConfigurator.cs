/*
 * Configures a percent editor with editor defaults over general caption and metric defaults,
 * created anew for every configurator instance.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Editors;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class PercentEditorConfigurator : ElementConfigurator<PercentEditorConfig, ConfigDefaults.Editor.ElementDefaults>
    {
        public PercentEditorConfigurator(PercentEditorConfig config)
            : base(config, new ConfigDefaults.Editor.ElementDefaults(new CaptionDefaults(), new MetricDefaults()))
        {
        }
    }
}
