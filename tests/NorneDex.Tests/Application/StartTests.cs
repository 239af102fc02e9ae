using System.Threading.Tasks;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Application
{
    public class StartTests
    {
        [Fact]
        public Task TheLauncherActivityOpensTheMainActivityWithTheRootPage() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.WaitUntilAsync(() => AppHost.CurrentPage != null);

            Assert.IsType<cyrolin.Droid.MainActivity>(Android.App.StandInPhone.CurrentActivity);
            Assert.IsType<cyrolin.Core.Pages.RootPage>(Xamarin.Forms.Application.Current.MainPage);
        });

        /// <summary>
        /// The phone's back key reaches the root page: it closes the open main menu, then goes back from an app to the
        /// page before it, and the app stays.
        /// </summary>
        [Fact]
        public Task TheBackKeyClosesTheMenuThenGoesBackAPage() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.PopToRootAsync();
            var root = (cyrolin.Core.Pages.RootPage)Xamarin.Forms.Application.Current.MainPage;
            var menuShown = (Xamarin.Forms.View)root.FindByName("contentOverlay");
            var before = AppHost.CurrentPage;
            await AppHost.OpenAppAsync(AppHost.BudgetAppId);
            root.ShowMainMenu();
            Assert.True(menuShown.IsVisible);

            Android.App.StandInPhone.PressBack();
            Assert.False(menuShown.IsVisible);
            Assert.IsType<cyrolin.Core.Legacy.FormMainPageViewModel>(AppHost.CurrentPage);

            await AppHost.OpenPastUnsavedValuesAsync(() =>
            {
                Android.App.StandInPhone.PressBack();
                return Task.CompletedTask;
            }, () => AppHost.CurrentPage == before);
            Assert.IsType<cyrolin.Droid.MainActivity>(Android.App.StandInPhone.CurrentActivity);
        });
    }
}
