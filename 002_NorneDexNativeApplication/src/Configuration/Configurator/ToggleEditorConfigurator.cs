/*
 * Binds a toggle editor's config to the general Editor element defaults, shared with the slider
 * and time editors, with caption and metric defaults created anew for every configurator.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Editors;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class ToggleEditorConfigurator : ElementConfigurator<ToggleEditorConfig, ConfigDefaults.Editor.ElementDefaults>
    {
        public ToggleEditorConfigurator(ToggleEditorConfig config)
            : base(config, new ConfigDefaults.Editor.ElementDefaults(new CaptionDefaults(), new MetricDefaults()))
        {
        }
    }
}
