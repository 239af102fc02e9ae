/*
 * Adds one element's configurator to a page context. The base constructors copy page and app state
 * from parent first, so a null parent is rejected there before elementConfig is checked.
 */
using System;
using NorneDex.Native.Application.Configuration.Configurator;

namespace NorneDex.Native.Application.AppContext
{
    public class CoreElementContext<TElementConfig, TElementDefaultConfig> : CorePageContext
    {
        public IElementConfigurator<TElementConfig, TElementDefaultConfig> ElementConfigurator { get; }

        public CoreElementContext(IElementConfigurator<TElementConfig, TElementDefaultConfig> elementConfig, CorePageContext parent)
            : base(parent)
        {
            this.ElementConfigurator = elementConfig ?? throw new ArgumentNullException(nameof(elementConfig));
        }
    }
}
