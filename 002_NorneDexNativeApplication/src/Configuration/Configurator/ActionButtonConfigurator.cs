/*
 * Pairs an action button's config with a fresh ElementWithCaptionDefaults, built on the
 * action-button-specific CaptionDefaults, and passes both to ElementConfigurator.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class ActionButtonConfigurator : ElementConfigurator<ActionButtonConfig, ElementWithCaptionDefaults>
    {
        public ActionButtonConfigurator(ActionButtonConfig config)
            : base(config, new ElementWithCaptionDefaults(new ConfigDefaults.ActionButton.CaptionDefaults()))
        {
        }
    }
}
