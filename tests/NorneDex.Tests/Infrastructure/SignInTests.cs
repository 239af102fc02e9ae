/*
 * Exercises sign-in against the test server. A signed-in user's API client can fetch a seeded app,
 * and a wrong password raises LoginInvalidCredentialsException. A call made after the access
 * token's lifetime still succeeds, and the stored token changes. AppHost supplies the seeded
 * e-mail, app id and token lifetime.
 */
using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Shared.DTO;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Infrastructure
{
    public class SignInTests
    {
        /// <summary>
        /// Shorthand for the shared host that every test in the class runs through.
        /// </summary>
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

            // Waits one second past the lifetime so the token has surely expired before the call
            // is made.
            await Task.Delay(TimeSpan.FromSeconds(AppHost.TokenLifetimeSeconds + 1));
            using var client = ServiceLocatorCore.ApiClientFactory.Create();
            var app = await client.Resources[AppHost.BudgetAppId].GetAsync<AppPublic>();

            Assert.Equal(AppHost.BudgetAppId, app.Id);
            // A different token afterwards shows that the call refreshed the token and did not
            // reuse the old one.
            Assert.NotEqual(tokenBefore, (await ServiceLocatorCore.AccountService.GetCurrentAccountAsync()).GetAccessToken());
        });
    }
}
