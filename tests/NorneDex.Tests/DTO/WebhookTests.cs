using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.DTO
{
    public class WebhookTests
    {
        /// <summary>
        /// The Sales app's button calls its webhook "weekly-report", which answers with the values it was sent; a
        /// webhook that no app configuration holds is not found.
        /// </summary>
        [Fact]
        public Task TheAppsWebhookAnswersAndAnUnknownOneIsNotFound() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            using var client = ServiceLocatorCore.ApiClientFactory.Create();
            var values = new AppDataValues { Values = new Dictionary<string, object> { ["orders"] = 42.0 } };

            var answer = await client.Apps[AppHost.SalesAppId].Webhooks.InvokeCustomAsync("weekly-report", values);
            var error = await Assert.ThrowsAsync<ApiException>(() => client.Apps[AppHost.SalesAppId].Webhooks.InvokeCustomAsync("unknown", values));

            Assert.Equal(42.0, answer.Values["orders"]);
            Assert.Equal(HttpStatusCode.NotFound, error.Error.Status);
        });
    }
}
