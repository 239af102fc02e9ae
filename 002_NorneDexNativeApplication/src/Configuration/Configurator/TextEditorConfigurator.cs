/*
 * Binds a text editor's config to the TextEditor element defaults, unlike the slider, time and
 * toggle editors, which use the general Editor set; caption and metric defaults are created per
 * instance.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Editors;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class TextEditorConfigurator : ElementConfigurator<TextEditorConfig, ConfigDefaults.TextEditor.ElementDefaults>
    {
        public TextEditorConfigurator(TextEditorConfig config)
            : base(config, new ConfigDefaults.TextEditor.ElementDefaults(new CaptionDefaults(), new MetricDefaults()))
        {
        }
    }
}
