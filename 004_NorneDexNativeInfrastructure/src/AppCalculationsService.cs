using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Calculation;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Calculations that could not be uploaded, kept per app in the secure cache under "Calculations/{appId}/Pending"
    /// until an upload gets them to the server.
    /// </summary>
    internal class AppCalculationsService : IAppCalculationsService
    {
        public async Task AddPendingCalculationAsync(string appId, Dictionary<string, object> values)
        {
            var pending = await GetPendingCalculationsAsync(appId);
            pending.Add(new PendingCalculation { Id = Guid.NewGuid().ToString(), AppId = appId, Values = values });
            await ServiceLocatorCore.CacheService.SecureCache.InsertObject(GetKey(appId), pending);
        }

        public Task<List<PendingCalculation>> GetPendingCalculationsAsync(string appId)
        {
            return ServiceLocatorCore.CacheService.SecureCache.GetOrCreateObject(GetKey(appId), () => new List<PendingCalculation>());
        }

        /// <summary>
        /// Uploads the calculations oldest first; each one uploaded leaves the list, so a failure keeps the rest.
        /// </summary>
        public async Task UploadPendingCalculationsAsync(string appId)
        {
            var pending = await GetPendingCalculationsAsync(appId);
            using (var client = ServiceLocatorCore.ApiClientFactory.Create())
            {
                while (pending.Count > 0)
                {
                    await client.Apps[appId].Data.UploadDataAsync(new AppDataValues { Values = pending[0].Values });
                    pending.RemoveAt(0);
                    await ServiceLocatorCore.CacheService.SecureCache.InsertObject(GetKey(appId), pending);
                }
            }
        }

        public Task DeletePendingCalculationsAsync(string appId)
        {
            return ServiceLocatorCore.CacheService.SecureCache.Invalidate(GetKey(appId));
        }

        private static string GetKey(string appId) => "Calculations/" + appId + "/Pending";
    }
}
