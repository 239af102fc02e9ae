/*
 * Checks the messaging bus in two ways. The first test subscribes twice, unsubscribes one
 * subscription by its returned token, and sends one message. The second checks that signing in and
 * logging out each reach a LoginChangedMessage subscriber.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Services
{
    public class MessagingTests
    {
        /// <summary>
        /// Empty message type, used only for this class's subscriptions.
        /// </summary>
        private sealed class Ping
        {
        }

        [Fact]
        public void AMessageReachesItsSubscribersAndNotAnUnsubscribedOne()
        {
            // Reading AppHost.Current sets up the host so that ServiceLocatorCore's services
            // exist, since this test does not run inside RunAsync.
            _ = AppHost.Current;
            var bus = ServiceLocatorCore.MessagingManager;
            var received = new List<string>();

            // Both subscriptions use the same subscriber object, so removing only one of them has
            // to go by its token.
            bus.Subscribe<Ping>(this, m => received.Add("stays"));
            var leaving = bus.Subscribe<Ping>(this, m => received.Add("left"));
            bus.Unsubscribe<Ping>(leaving);
            bus.Send(new Ping());

            Assert.Equal(new[] { "stays" }, received);
        }

        [Fact]
        public Task SignInAndSignOutReachTheLoginChangeSubscribers() => AppHost.Current.RunAsync(async () =>
        {
            var bus = ServiceLocatorCore.MessagingManager;
            var count = 0;
            var token = bus.Subscribe<LoginChangedMessage>(this, m => count++);

            await AppHost.SignInAsync();
            await ServiceLocatorCore.AccountService.LogOutAsync();
            bus.Unsubscribe<LoginChangedMessage>(token);

            // One message for the sign-in and one for the log-out; any extra message from either
            // would fail this.
            Assert.Equal(2, count);
        });
    }
}
