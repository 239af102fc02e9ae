using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class PlaceholderConfigurator : ElementConfigurator<ElementConfig, PlaceholderDefaults>
    {
        public PlaceholderConfigurator(ElementConfig config)
            : base(config, new PlaceholderDefaults())
        {
        }
    }
}
