/*
 * Abstract IDataProvider base. Subclasses supply the provider name and the download of an app
 * file; a download is interactive unless nonInteractive is true.
 */
namespace NorneDex.Native.Domain.DataProviders
{
  using System.Threading.Tasks;

  using NorneDex.Shared.DTO.Client;
  using NorneDex.Shared.Util;

  public abstract class DataProvider : IDataProvider
  {
    public abstract string Name { get; }

    public abstract Task<DownloadResult> DownloadFileAsync(string appId, string fileId, bool includeData, bool nonInteractive = false);
  }
}
