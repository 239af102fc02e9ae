using System.Threading;
using System.Threading.Tasks;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// An element that reads its content from the workbook again when the workbook has changed.
    /// </summary>
    public interface IReloadableElement
    {
        Task ReloadAsync(CancellationToken cancellationToken = default);
    }
}
