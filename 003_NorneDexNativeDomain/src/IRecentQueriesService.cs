using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// The search queries the user ran lately.
    /// </summary>
    public interface IRecentQueriesService
    {
        Task SetAllAsync(List<string> entries);

        Task InsertAsync(string entry);

        Task<List<string>> GetAsync();

        Task ClearAsync();
    }
}
