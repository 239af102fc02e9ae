using System;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    /// <summary>
    /// Pairs an element's config with the defaults of its element type; each element type has its
    /// configurator, which chooses the defaults.
    /// </summary>
    public class ElementConfigurator<TConfig, TDefaultConfig> : IElementConfigurator<TConfig, TDefaultConfig>
    {
        public TConfig Config { get; }

        public TDefaultConfig DefaultConfig { get; }

        public ElementConfigurator(TConfig config, TDefaultConfig defaultConfig)
        {
            if (config == null) throw new ArgumentNullException(nameof(config));
            if (defaultConfig == null) throw new ArgumentNullException(nameof(defaultConfig));

            Config = config;
            DefaultConfig = defaultConfig;
        }
    }
}
