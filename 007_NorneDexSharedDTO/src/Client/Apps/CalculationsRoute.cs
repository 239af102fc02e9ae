/*
 * Lists and edits the calculation records of one app through the client's table helpers, filtering
 * reads by appId and stamping the app id onto each record before it is written.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorneDex.Shared.DTO.Client.Apps
{
    public class CalculationsRoute : AppRouteBase
    {
        public CalculationsRoute(ApiClient client, string appId) : base(client, appId) { }

        public Task<List<AppCalculationPublic>> GetAsync()
        {
            return Client.TableGetAllAsync<AppCalculationPublic>(new Dictionary<string, string> { ["appId"] = AppId });
        }

        public Task<AppCalculationPublic> InsertAsync(AppCalculationPublic obj)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            // Overwrites any ResourceId the caller set, so the record is always sent under this
            // route's app; the caller's object is changed too.
            obj.ResourceId = AppId;
            return Client.TableInsertAsync(obj);
        }

        public Task<AppCalculationPublic> UpdateAsync(AppCalculationPublic obj)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            obj.ResourceId = AppId;
            return Client.TableUpdateAsync(obj);
        }

        public Task DeleteAsync(AppCalculationPublic obj)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            // Delete stamps the id as well, matching insert and update.
            obj.ResourceId = AppId;
            return Client.TableDeleteAsync(obj);
        }
    }
}
