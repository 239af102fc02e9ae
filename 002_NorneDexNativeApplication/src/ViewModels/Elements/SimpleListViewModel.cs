/*
 * Runs a simple list as a card list by wrapping its context in a card-list context built from the
 * same element configurator and the original context.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults.List.GridList;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Lists;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    public class SimpleListViewModel : CardListViewModel
    {
        public SimpleListViewModel(CoreElementContext<SimpleListConfig, ElementDefaults> elementContext, IXlsManager xls, SimpleListConfig config, ElementDefaults configDefaults) : base(new CoreElementContext<CardListConfig, ElementDefaults>(elementContext.ElementConfigurator, elementContext), xls, config)
        {
        }
    }
}
