/*
 * Passes an integer editor config on with new editor defaults over CaptionDefaults and
 * MetricDefaults, matching the other numeric editors.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Editors;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class IntegerEditorConfigurator : ElementConfigurator<IntegerEditorConfig, ConfigDefaults.Editor.ElementDefaults>
    {
        public IntegerEditorConfigurator(IntegerEditorConfig config)
            : base(config, new ConfigDefaults.Editor.ElementDefaults(new CaptionDefaults(), new MetricDefaults()))
        {
        }
    }
}
