/*
 * Checks how the API address is chosen. A value set by device management through Android
 * application restrictions is used unless the user setting has a value. Either way, the API lives
 * under /v1/ at that host.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using NorneDex.Native.Domain;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Domain
{
    public class EndpointTests
    {
        [Fact]
        public Task AUserSettingOverridesTheManagedValueAndTheApiLivesUnderV1() => AppHost.Current.RunAsync(() =>
        {
            // The phone's device management hands the app an API address.
            var restrictions = ((RestrictionsManager)Android.App.Application.Context.GetSystemService(Context.RestrictionsService)).ApplicationRestrictions;
            var settings = ServiceLocatorCore.SettingsService;
            restrictions.PutString("ApiUrl", "https://managed.example.com/base/");
            try
            {
                settings.ApiUrl = null;
                // With no user setting, the managed address is used; its "/base/" path is replaced
                // by "/v1/" rather than extended.
                Assert.Equal(new Uri("https://managed.example.com/v1/"), ServiceLocatorCore.ApiUriFactory.Create().Current);

                // A user setting takes precedence over the managed value.
                settings.ApiUrl = AppHost.Current.ServerUrl;
                Assert.Equal(new Uri(AppHost.Current.ServerUrl + "/v1/"), ServiceLocatorCore.ApiUriFactory.Create().Current);
            }
            finally
            {
                // Clears the managed value and points the setting back at the host server, so
                // later tests talk to it.
                restrictions.PutString("ApiUrl", null);
                settings.ApiUrl = AppHost.Current.ServerUrl;
            }

            return Task.CompletedTask;
        });
    }
}
