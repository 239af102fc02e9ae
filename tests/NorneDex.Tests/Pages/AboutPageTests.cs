using System.Threading.Tasks;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain.Resources;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Pages
{
    public class AboutPageTests
    {
        [Fact]
        public Task TheAboutPageShowsTheVersionOfTheAndroidManifest() => AppHost.Current.RunAsync(() =>
        {
            var page = new AboutPageViewModel();

            // 008's AndroidManifest.xml: versionName 1.0, versionCode 1.
            Assert.Equal(string.Format(Strings.AppVersionX, "1.0 (Build 1)"), page.AppVersion);
            return Task.CompletedTask;
        });
    }
}
