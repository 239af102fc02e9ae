using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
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

        /// <summary>
        /// Back at the first page leaves the app, which is then in the background. The launcher starts it again: the
        /// splash activity's stop and destroy come after the main activity is in front and leave the app in the
        /// foreground, after the start and after a second tap.
        /// </summary>
        [Fact]
        public Task LeavingWithBackAndStartingAgainTellTheAppsState() => AppHost.Current.RunAsync(async () =>
        {
            var state = ServiceLocatorCore.ApplicationStateService;
            var installed = await ServiceLocatorCore.InstallationService.GetInstalledAppsAsync();
            await AppHost.PopToRootAsync();
            while (Android.App.StandInPhone.CurrentActivity != null)
            {
                Android.App.StandInPhone.PressBack();
            }
            Assert.Equal(ApplicationState.ItIsBackground, state.CurrentApplicationState);

            for (int tap = 0; tap < 2; tap++)
            {
                Android.App.StandInPhone.Launch(typeof(cyrolin.Droid.SplashActivity));
                await AppHost.WaitUntilAsync(() => Android.App.StandInPhone.CurrentActivity is cyrolin.Droid.MainActivity);
                Assert.Equal(ApplicationState.ItIsForeground, state.CurrentApplicationState);
            }

            // With one app installed, the start view opens it once it has waited for a link.
            if (installed.Count == 1)
            {
                await AppHost.WaitForAppAsync(installed[0].Id);
            }
        });
    }
}
