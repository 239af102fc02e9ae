using System.Threading.Tasks;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Domain.DataProviders
{
    /// <summary>
    /// Downloads an app's spreadsheet from where its URL points.
    /// </summary>
    public interface IDataProvider
    {
        string Name { get; }

        Task<DownloadResult> DownloadFileAsync(string appId, string fileId, bool includeData, bool nonInteractive = false);
    }
}
