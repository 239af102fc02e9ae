using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Firebase.Messaging;
using NorneDex.Native.Domain;
using NorneDex.Shared.Util.DeepLinks;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Head
{
    public class LinkTests
    {
        [Fact]
        public Task ATappedPushNotificationOpensTheAppItLinksTo() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            NorneDex.Native.Application.ServiceLocator.NavigationService.ContentPopToRoot();

            global::Firebase.StandInFirebase.Deliver(new RemoteMessage.Builder("app").AddData("toast_title", "Budget changed")
                .AddData("toast_action", new AppDeepLink(AppHost.BudgetAppId).BuildAppLink()).Build());
            var notification = StandInPhone.Notifications.Last();
            notification.ContentIntent.Send();

            Assert.Equal("Budget changed", notification.Extras.GetString("android.title"));
            await AppHost.WaitForAppAsync(AppHost.BudgetAppId);
        });

        [Fact]
        public Task ABranchLinkWithAnActionOpensTheAppItLinksTo() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            NorneDex.Native.Application.ServiceLocator.NavigationService.ContentPopToRoot();

            BranchXamarinSDK.Branch.OpenLink(new Dictionary<string, string> { ["action"] = new AppDeepLink(AppHost.BudgetAppId).BuildAppUrl() });

            await AppHost.WaitForAppAsync(AppHost.BudgetAppId);
        });
    }
}
