/*
 * Pairs a slider editor's config with the general Editor element defaults, built here from new
 * caption and metric defaults, and leaves all further configuring to the ElementConfigurator base.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Editors;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class SliderEditorConfigurator : ElementConfigurator<SliderEditorConfig, ConfigDefaults.Editor.ElementDefaults>
    {
        public SliderEditorConfigurator(SliderEditorConfig config)
            : base(config, new ConfigDefaults.Editor.ElementDefaults(new CaptionDefaults(), new MetricDefaults()))
        {
        }
    }
}
