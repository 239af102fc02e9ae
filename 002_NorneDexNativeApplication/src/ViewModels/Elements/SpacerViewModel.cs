/*
 * Gives spacer elements a view model with no behavior of their own beyond the base element view
 * model.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// Adds no members; all layout comes from the spacer config and base defaults.
    /// </summary>
    public sealed class SpacerViewModel : ElementViewModel<SpacerElementConfig, BaseElementDefaults>
    {
        public SpacerViewModel(CoreElementContext<SpacerElementConfig, BaseElementDefaults> context, IXlsManager xls) : base(context, xls)
        {
        }
    }
}
