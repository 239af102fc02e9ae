using System;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Shared.DTO.Users.TermsOfUse;
using NorneDex.Tests.Host;
using Xunit;

namespace NorneDex.Tests.Application
{
    /// <summary>
    /// The Contacts app of the server stand-in asks its users to accept its terms of use (https://example.com/terms).
    /// </summary>
    public class TermsOfUseTests
    {
        private const string ContactsAppId = "31e2aaed-b4b8-456a-813a-64cde9ed1933";

        [Fact]
        public Task AcceptingTheTermsOpensTheAppAndKeepsOneConsentPerAppAndUrl() => AppHost.Current.RunAsync(async () =>
        {
            await AppHost.SignInAsync();
            AppTermsOfUsePageViewModel terms = null;
            await AppHost.OpenPastUnsavedValuesAsync(() => ServiceLocatorCore.InstallationService.OpenAppAsync(ContactsAppId),
                () => (terms = AppHost.CurrentPage as AppTermsOfUsePageViewModel) != null);

            terms.AcceptToUCommand.Execute(null);
            await AppHost.WaitForAppAsync(ContactsAppId);

            // The same consent given again replaces the first; one for changed terms stands beside it.
            var profile = ServiceLocatorCore.ProfileManager;
            await profile.AddTermsOfUseConsentAsync(new TermsOfUseConsent { AppId = Guid.Parse(ContactsAppId), Url = "https://example.com/terms" });
            await profile.AddTermsOfUseConsentAsync(new TermsOfUseConsent { AppId = Guid.Parse(ContactsAppId), Url = "https://example.com/terms-v2" });
            Assert.Equal(new[] { "https://example.com/terms-v2", "https://example.com/terms" }, (await profile.GetTermsOfUseConsentsAsync()).Select(x => x.Url));
        });
    }
}
