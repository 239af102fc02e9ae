using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.Calculation
{
    /// <summary>
    /// Calculations that wait on the device until they can be uploaded.
    /// </summary>
    public interface IAppCalculationsService
    {
        Task AddPendingCalculationAsync(string appId, Dictionary<string, object> values);

        Task<List<PendingCalculation>> GetPendingCalculationsAsync(string appId);

        Task UploadPendingCalculationsAsync(string appId);

        Task DeletePendingCalculationsAsync(string appId);
    }
}
