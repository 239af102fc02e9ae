/*
 * Pairs an info button config with ElementWithCaptionDefaults over the general CaptionDefaults,
 * unlike the action button, which gets its own caption defaults.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class InfoButtonConfigurator : ElementConfigurator<InfoButtonConfig, ElementWithCaptionDefaults>
    {
        public InfoButtonConfigurator(InfoButtonConfig config)
            : base(config, new ElementWithCaptionDefaults(new CaptionDefaults()))
        {
        }
    }
}
