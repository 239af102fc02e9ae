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
    }
}
