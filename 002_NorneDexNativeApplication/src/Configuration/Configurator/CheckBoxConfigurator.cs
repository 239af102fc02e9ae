/*
 * Combines a check box config with editor defaults built from check-box caption defaults and plain
 * MetricDefaults; the other editors use the general CaptionDefaults instead.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Editors;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class CheckBoxConfigurator : ElementConfigurator<CheckBoxConfig, ConfigDefaults.Editor.ElementDefaults>
    {
        public CheckBoxConfigurator(CheckBoxConfig config)
            : base(config, new ConfigDefaults.Editor.ElementDefaults(new ConfigDefaults.CheckBox.CaptionDefaults(), new MetricDefaults()))
        {
        }
    }
}
