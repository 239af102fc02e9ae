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
        /// <summary>
        /// The API refuses the first call, or every call, with a Bearer challenge.
        /// </summary>
        [Theory]
        [InlineData(1)]
        [InlineData(int.MaxValue)]
        public Task AuthorizedCallsCarryTheAppsHeadersAndRefreshOnceOnABearerChallenge(int refusals) => AppHost.Current.RunAsync(async () =>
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
                // Plays the API until the call is done: refused calls get a Bearer challenge, the next is answered; any
                // other call of the app gets an empty answer.
                while (true)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await listener.GetContextAsync();
                    }
                    catch (Exception) when (!listener.IsListening)
                    {
                        return;
                    }
                    var isCall = context.Request.Url.AbsolutePath == "/v1/api/notifications";
                    if (isCall)
                    {
                        seen.Add((WebHeaderCollection)context.Request.Headers);
                    }
                    if (isCall && seen.Count <= refusals)
                    {
                        context.Response.StatusCode = 401;
                        context.Response.AddHeader("WWW-Authenticate", "Bearer");
                    }
                    context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(isCall && seen.Count > refusals ? "[]" : "{}"));
                    context.Response.Close();
                }
            });

            var settings = ServiceLocatorCore.SettingsService;
            settings.ApiUrl = $"http://127.0.0.1:{port}";
            Exception error;
            try
            {
                using var client = ServiceLocatorCore.ApiClientFactory.Create();
                error = await Record.ExceptionAsync(() => client.Notifications.GetAsync().WaitAsync(TimeSpan.FromSeconds(30)));
            }
            finally
            {
                settings.ApiUrl = AppHost.Current.ServerUrl;
                listener.Stop();
            }
            await serving;

            // A refreshed token that is refused again ends the call with the refusal.
            Assert.Equal(2, seen.Count);
            Assert.Equal(refusals == 1, error == null);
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
