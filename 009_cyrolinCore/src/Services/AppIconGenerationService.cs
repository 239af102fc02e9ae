using System;
using System.Net.Http;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Shared.DTO;

namespace cyrolin.Core.Services
{
    /// <summary>
    /// The home-screen icon of a resource is its card image without caption, as the server renders
    /// it (a PNG).
    /// </summary>
    class AppIconGenerationService : IAppIconGenerationService
    {
        public async Task<byte[]> GenerateAppIconAsync(ResourcePublic app)
        {
            if (app == null)
            {
                throw new ArgumentNullException(nameof(app));
            }

            var url = ServiceLocatorCore.ResourceFilesService.GetCardImageUrl(app.Id, app.Version, true);
            using (var client = new HttpClient(ServiceLocatorCore.NetworkService.CreateMessageHandler(true)))
            using (var response = await client.GetAsync(url))
            {
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsByteArrayAsync();
            }
        }
    }
}
