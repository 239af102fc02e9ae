using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Infrastructure
{
    public class HttpChainTests
    {
        [Fact]
        public Task AuthorizedCallsCarryTheAppsHeadersAndRefreshOnceOnABearerChallenge() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            // The sync the sign-in starts has done its calls before the API moves to the local listener.
            await ServiceLocatorCore.ProfileManager.Sync(true);
            var seen = new List<WebHeaderCollection>();
            var port = AppHost.FreePort();
            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            var serving = Task.Run(async () =>
            {
                // Plays the API: the first call is refused with a Bearer challenge, the second is answered; any other
                // call of the app gets an empty answer.
                while (seen.Count < 2)
                {
                    var context = await listener.GetContextAsync();
                    var isCall = context.Request.Url.AbsolutePath == "/v1/api/notifications";
                    if (isCall)
                    {
                        seen.Add((WebHeaderCollection)context.Request.Headers);
                    }
                    if (isCall && seen.Count == 1)
                    {
                        context.Response.StatusCode = 401;
                        context.Response.AddHeader("WWW-Authenticate", "Bearer");
                    }
                    context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(isCall && seen.Count == 2 ? "[]" : "{}"));
                    context.Response.Close();
                }
            });

            var settings = ServiceLocatorCore.SettingsService;
            settings.ApiUrl = $"http://127.0.0.1:{port}";
            try
            {
                using var client = ServiceLocatorCore.ApiClientFactory.Create();
                await client.Notifications.GetAsync();
            }
            finally
            {
                settings.ApiUrl = AppHost.Current.ServerUrl;
            }
            await serving;

            Assert.Equal(2, seen.Count);
            Assert.All(seen, headers =>
            {
                Assert.StartsWith("Bearer ", headers["Authorization"]);
                Assert.StartsWith("NorneDex-Mobile/", headers["User-Agent"]);
                Assert.Equal(settings.InstallationId, headers["X-ZUMO-INSTALLATION-ID"]);
                Assert.False(string.IsNullOrEmpty(headers["Accept-Language"]));
            });
            Assert.NotEqual(seen[0]["Authorization"], seen[1]["Authorization"]);
        });
    }
}
