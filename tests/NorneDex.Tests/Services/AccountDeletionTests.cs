/*
 * Signs up a fresh account, deletes it, and checks two things: the app has no current account any
 * more, and the server refuses to sign in with that e-mail and password.
 */
using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Domain.Accounts.SignUp;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Services
{
    public class AccountDeletionTests
    {
        [Fact]
        public Task DeletingTheAccountRemovesTheUserOnTheServerAndLogsOut() => AppHost.Current.RunAsync(async () =>
        {
            var accounts = ServiceLocatorCore.AccountService;
            // A GUID in "N" form, 32 hex digits without hyphens, makes the address unique for each
            // run, so sign-up never meets an existing user.
            var email = new Email("leaving-" + Guid.NewGuid().ToString("N") + "@example.com");
            await accounts.SignUpAsync(new RegularSignUpRequest(new FirstName("Lea"), new LastName("Ving"), null, email, new Password("Leaving-Passw0rd"), false));
            Assert.NotNull(await accounts.GetCurrentAccountAsync());

            await accounts.DeleteCurrentAccountAsync();

            Assert.Null(await accounts.GetCurrentAccountAsync());
            // Failing to sign in with the same credentials shows the user is gone on the server
            // and not only logged out on the device.
            await Assert.ThrowsAsync<LoginInvalidCredentialsException>(() => accounts.SignInAsync(new SignInRequest(email, new Password("Leaving-Passw0rd"))));
        });
    }
}
