/*
 * Pairs an element's configuration with its defaults; both type parameters are covariant, so more
 * derived configurators fit.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public interface IElementConfigurator<out TConfig, out TDefaultConfig>
    {
        TConfig Config { get; }

        TDefaultConfig DefaultConfig { get; }
    }
}
