/*
 * Configures a double editor with editor defaults over general caption and metric defaults; each
 * configurator gets its own defaults objects, none shared.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Editors;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class DoubleEditorConfigurator : ElementConfigurator<DoubleEditorConfig, ConfigDefaults.Editor.ElementDefaults>
    {
        public DoubleEditorConfigurator(DoubleEditorConfig config)
            : base(config, new ConfigDefaults.Editor.ElementDefaults(new CaptionDefaults(), new MetricDefaults()))
        {
        }
    }
}
