using NorneDex.Shared.DTO.Wizard;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NorneDex.Shared.DTO.Client.Wizard
{
    public class AppGenerationRoute : Route
    {
        public AppGenerationRoute(ApiClient client) : base(client)
        {
        }

        /// <summary>
        ///     Generates a temporary app based on the specified spreadsheet.
        /// </summary>
        /// <param name="fileContent">The content of the spreadsheet file.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>The temporary app.</returns>
        /// <exception cref="ArgumentNullException">The fileContent is null.</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public async Task<TemporaryApp?> GenerateTemporaryAppAsync(
            byte[] fileContent,
            CancellationToken cancellationToken = default
        )
        {
            if (fileContent == null)
            {
                throw new ArgumentNullException(nameof(fileContent));
            }

            var request = new AppGenerationRequest
            {
                Spreadsheet = fileContent
            };

            // The response is read as a raw JToken and then deserialized again from its text into
            // TemporaryApp. A null token would throw on ToString.
            return JsonConvert.DeserializeObject<TemporaryApp>((await Client.InvokeAsync<JToken>("AppGeneration", HttpMethod.Post, request, null, null, cancellationToken)).ToString());
        }
    }
}
