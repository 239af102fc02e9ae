/*
 * Binds a time editor's config to the general Editor element defaults, the same set the slider and
 * toggle editors use, each built with new caption and metric defaults.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Editors;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class TimeEditorConfigurator : ElementConfigurator<TimeEditorConfig, ConfigDefaults.Editor.ElementDefaults>
    {
        public TimeEditorConfigurator(TimeEditorConfig config)
            : base(config, new ConfigDefaults.Editor.ElementDefaults(new CaptionDefaults(), new MetricDefaults()))
        {
        }
    }
}
