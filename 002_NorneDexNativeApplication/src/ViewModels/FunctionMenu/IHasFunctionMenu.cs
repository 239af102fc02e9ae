using System.Threading.Tasks;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    /// <summary>
    /// Something that adds its own entries to the page's function menu.
    /// </summary>
    public interface IHasFunctionMenu
    {
        Task PrepareFunctionMenuAsync(DefaultFunctionPageViewModel page);
    }
}
