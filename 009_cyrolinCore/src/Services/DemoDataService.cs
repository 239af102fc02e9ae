using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;

namespace cyrolin.Core.Services
{
    /// <summary>
    /// Gives a new installation something to show: the hubs the server offers to everyone are
    /// installed and put into the history, where the home page finds them.
    /// </summary>
    class DemoDataService : IDemoDataService
    {
        public async Task<HubPublic[]> LoadDemoDataAsync()
        {
            GlobalSearchResult result;
            using (ApiClient client = ServiceLocatorCore.ApiClientFactory.Create())
            {
                // An empty query finds every resource the server lists.
                result = await client.Search.SearchAsync(string.Empty);
            }

            var hubs = new List<HubPublic>();
            foreach (var resource in (result?.Resources ?? new List<TypedResourcePublic>()).Where(x => x.Type == ResourceType.Hub))
            {
                var hub = await ServiceLocatorCore.InstallationService.GetHubInstaller(resource.Id).InstallAsync();
                await ServiceLocatorCore.ProfileManager.AddRecentAsync(ReferenceUtil.CreateReference(hub));
                hubs.Add(hub);
            }

            return hubs.ToArray();
        }
    }
}
