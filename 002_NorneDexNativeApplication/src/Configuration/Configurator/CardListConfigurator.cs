/*
 * Pairs a card list's config with a new GridList ElementDefaults, so card lists take the same
 * defaults type as grid, map and simple lists.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Lists;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class CardListConfigurator : ElementConfigurator<CardListConfig, ConfigDefaults.List.GridList.ElementDefaults>
    {
        public CardListConfigurator(CardListConfig config)
            : base(config, new ConfigDefaults.List.GridList.ElementDefaults())
        {
        }
    }
}
