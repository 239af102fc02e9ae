using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.Search
{
    /// <summary>
    /// Searches the server and the device for resources.
    /// </summary>
    public interface ISearchService
    {
        Task<List<SearchResult>> SearchAsync(string query);
    }
}
