/*
 * Passes a date editor config to ElementConfigurator with new editor defaults made from
 * CaptionDefaults and MetricDefaults; nothing here is specific to dates.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Editors;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class DateEditorConfigurator : ElementConfigurator<DateEditorConfig, ConfigDefaults.Editor.ElementDefaults>
    {
        public DateEditorConfigurator(DateEditorConfig config)
            : base(config, new ConfigDefaults.Editor.ElementDefaults(new CaptionDefaults(), new MetricDefaults()))
        {
        }
    }
}
