/*
 * Builds the configurator for a date-time editor from its config and a new set of editor defaults
 * over CaptionDefaults and MetricDefaults, created per instance.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Editors;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class DateTimeEditorConfigurator : ElementConfigurator<DateTimeEditorConfig, ConfigDefaults.Editor.ElementDefaults>
    {
        public DateTimeEditorConfigurator(DateTimeEditorConfig config)
            : base(config, new ConfigDefaults.Editor.ElementDefaults(new CaptionDefaults(), new MetricDefaults()))
        {
        }
    }
}
