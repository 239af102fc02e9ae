using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class PlaceholderConfigurator : ElementConfigurator<ElementConfig, PlaceholderDefaults>
    {
        /// <summary>
        /// The placeholder is shown by the type of the element it stands for, which the configuration's item gives.
        /// </summary>
        public PlaceholderConfigurator(ElementConfig config)
            : base(ElementConfigFactory.CreateElement(config.Xml), new PlaceholderDefaults())
        {
        }
    }
}
