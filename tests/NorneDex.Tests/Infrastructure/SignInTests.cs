using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Infrastructure
{
    public class SignInTests
    {
        private static AppHost Host => AppHost.Current;

        [Fact]
        public Task SignedInUserReadsAnAppWithTheBearerToken() => Host.RunAsync(async () =>
        {
            var account = await AppHost.SignInAsync();

            Assert.Equal(AppHost.SeedUserEmail, account.Email.Value);
            using var client = ServiceLocatorCore.ApiClientFactory.Create();
            var app = await client.Resources[AppHost.BudgetAppId].GetAsync<AppPublic>();
            Assert.Equal(AppHost.BudgetAppId, app.Id);
        });

        [Fact]
        public Task WrongPasswordIsRefused() => Host.RunAsync(async () =>
        {
            await Assert.ThrowsAsync<LoginInvalidCredentialsException>(() =>
                ServiceLocatorCore.AccountService.SignInAsync(new SignInRequest(new Email(AppHost.SeedUserEmail), new Password("wrong"))));
        });

        [Fact]
        public Task ExpiredAccessTokenIsRefreshedAndTheCallGoesThrough() => Host.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            var tokenBefore = (await ServiceLocatorCore.AccountService.GetCurrentAccountAsync()).GetAccessToken();

            // One second past TokenLifetimeSeconds, here 5 + 1 = 6 seconds, so the token has
            // surely expired before the call.
            await Task.Delay(TimeSpan.FromSeconds(AppHost.TokenLifetimeSeconds + 1));
            using var client = ServiceLocatorCore.ApiClientFactory.Create();
            var app = await client.Resources[AppHost.BudgetAppId].GetAsync<AppPublic>();

            Assert.Equal(AppHost.BudgetAppId, app.Id);
            // A refresh shows as a new access token on the current account.
            Assert.NotEqual(tokenBefore, (await ServiceLocatorCore.AccountService.GetCurrentAccountAsync()).GetAccessToken());
        });

        [Fact]
        public Task AnExpiredZumoSignInStaysMarkedForASignInAgain() => Host.RunAsync(async () =>
        {
            ServiceLocatorCore.SettingsService.UseZumoLogin = true;
            try
            {
                await AppHost.SignInAsync();
                // Same wait as above, so the call is made with an expired token.
                await Task.Delay(TimeSpan.FromSeconds(AppHost.TokenLifetimeSeconds + 1));
                using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                {
                    await Assert.ThrowsAsync<ApiException>(() => client.Notifications.GetAsync());
                }

                // The account is read back from the phone's cache, as after a restart.
                Assert.True((await ServiceLocatorCore.AccountService.GetCurrentAccountAsync()).Security.ReAuthenticationRequired);
            }
            finally
            {
                // Restoring the setting and signing in again leaves later tests with a normal,
                // valid sign-in.
                ServiceLocatorCore.SettingsService.UseZumoLogin = false;
                await AppHost.SignInAsync();
            }
        });
    }
}
