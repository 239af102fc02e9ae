/*
 * Gives a currency editor config the shared editor defaults, built from the general
 * CaptionDefaults and MetricDefaults; the date, double, integer and percent editors use the same
 * pairing.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Editors;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class CurrencyEditorConfigurator : ElementConfigurator<CurrencyEditorConfig, ConfigDefaults.Editor.ElementDefaults>
    {
        public CurrencyEditorConfigurator(CurrencyEditorConfig config)
            : base(config, new ConfigDefaults.Editor.ElementDefaults(new CaptionDefaults(), new MetricDefaults()))
        {
        }
    }
}
